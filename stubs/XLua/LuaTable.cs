// Stand-in for xLua (XLua.LuaTable): a Lua table, converting its values to C# as xLua does.
using System;
using System.Collections;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using MoonSharp.Interpreter;

namespace XLua
{
    public class LuaTable
    {
        internal readonly Table table;

        internal LuaTable(Table table)
        {
            this.table = table;
        }

        /// <summary>The length of the array part, as Lua's # operator.</summary>
        public int Length => table.Length;

        public TValue Get<TValue>(string key)
        {
            return (TValue)ToClr(table.Get(key), typeof(TValue));
        }

        public void Get<TKey, TValue>(TKey key, out TValue value)
        {
            value = (TValue)ToClr(table.Get(DynValue.FromObject(table.OwnerScript, key)), typeof(TValue));
        }

        /// <summary>Calls the action for each pair whose key is a TKey; other pairs are skipped.</summary>
        public void ForEach<TKey, TValue>(Action<TKey, TValue> action)
        {
            foreach (TablePair pair in table.Pairs)
            {
                if (ToObject(pair.Key) is TKey key)
                    action(key, (TValue)ToClr(pair.Value, typeof(TValue)));
            }
        }

        /// <summary>Lua values as xLua hands them to C#: numbers as double, tables as LuaTable.</summary>
        internal static object ToObject(DynValue value)
        {
            value = value.ToScalar();
            switch (value.Type)
            {
                case DataType.Nil:
                case DataType.Void:
                    return null;
                case DataType.Boolean:
                    return value.Boolean;
                case DataType.Number:
                    return value.Number;
                case DataType.String:
                    return value.String;
                case DataType.Table:
                    return new LuaTable(value.Table);
                default:
                    return value.ToObject();
            }
        }

        /// <summary>Converts a Lua value to the C# type asked for: a function to a delegate, a
        /// table to a dictionary, anything else through ToObject and Convert.</summary>
        internal static object ToClr(DynValue value, Type type)
        {
            value = value.ToScalar();
            if (typeof(Delegate).IsAssignableFrom(type) && value.Type == DataType.Function)
                return MakeDelegate(type, value.Function);
            if (typeof(IDictionary).IsAssignableFrom(type) && value.Type == DataType.Table)
            {
                Type[] kv = type.GetGenericArguments();
                var dictionary = (IDictionary)Activator.CreateInstance(type);
                // A key set to nil is not in a Lua table (MoonSharp may still list it).
                foreach (TablePair pair in value.Table.Pairs.Where(p => !p.Value.IsNil()))
                    dictionary[ToClr(pair.Key, kv[0])] = ToClr(pair.Value, kv[1]);
                return dictionary;
            }
            object o = ToObject(value);
            if (o == null || type.IsInstanceOfType(o))
                return o;
            return Convert.ChangeType(o, type);
        }

        /// <summary>Builds a delegate of the given type that calls the Lua function with its
        /// arguments and converts the first result to the delegate's return type.</summary>
        static Delegate MakeDelegate(Type delegateType, Closure function)
        {
            MethodInfo invoke = delegateType.GetMethod("Invoke");
            ParameterExpression[] parameters = invoke.GetParameters()
                .Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Func<object[], object> call = args => ToClr(function.Call(args), invoke.ReturnType);
            Expression body = Expression.Invoke(Expression.Constant(call),
                Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object)))));
            if (invoke.ReturnType != typeof(void))
                body = Expression.Convert(body, invoke.ReturnType);
            return Expression.Lambda(delegateType, body, parameters).Compile();
        }
    }
}
