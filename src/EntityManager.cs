/*
 * Keeps at most one entity per Etype, reached through a lazily created shared instance. Lookups
 * return null for an absent type, and Action visits every stored entity.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SelveNo;

public class EntityManager
{
    public EntityManager() { }
    private static EntityManager instance = null;
    public static EntityManager Instance
    {
        // Synchronized, so concurrent first calls create only one shared instance.
        [MethodImpl(MethodImplOptions.Synchronized)]
        get
        {
            if (instance == null)
            {
                instance = new EntityManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// Keyed by each entity's GetEntityType result.
    /// </summary>
    Dictionary<Etype, Entity> m_EntityMap = new Dictionary<Etype, Entity>();

    public Dictionary<Etype, Entity>.Enumerator GetEntityEnumerator()
    {
        return m_EntityMap.GetEnumerator();
    }

    public Entity GetEntity(Etype type)
    {
        if (m_EntityMap.ContainsKey(type))
        {
            return m_EntityMap[type];
        }
        return null;
    }

    public bool HasEntity(Etype type)
    {
        return m_EntityMap.ContainsKey(type);
    }

    /// <summary>
    /// Runs action on every entity, or only on those the filter accepts. Action must not register
    /// or remove entities meanwhile, because modifying a Dictionary while enumerating it throws.
    /// </summary>
    public void Action(Action<Entity> action, Predicate<Entity> filter = null)
    {
        if (filter == null)
        {
            foreach (var bone in m_EntityMap)
            {
                action(bone.Value);
            }
        }
        else
        {
            foreach (var bone in m_EntityMap)
            {
                if (filter(bone.Value))
                {
                    action(bone.Value);
                }
            }
        }
    }

    /// <summary>
    /// Removes the entry for this entity's type, even if that entry holds a different entity
    /// object.
    /// </summary>
    public void RemoveEntity(Entity entity)
    {
        if (m_EntityMap.ContainsKey(entity.GetEntityType()))
        {
            m_EntityMap.Remove(entity.GetEntityType());
        }
    }
    /// <summary>
    /// A later entity with the same type replaces the earlier one.
    /// </summary>
    public void RegisterEntity(Entity entity)
    {
        if (!m_EntityMap.ContainsKey(entity.GetEntityType()))
        {
            m_EntityMap.Add(entity.GetEntityType(), entity);
        }
        else
        {
            m_EntityMap[entity.GetEntityType()] = entity;
        }
    }
}
