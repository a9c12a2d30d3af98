/*
 * Maps message types to the short ids of their MessageIdAttribute and maps ids back to Protobuf
 * parsers, caching both under a lock on the shared instance. A parser lookup scans every IMessage
 * type in the executing assembly once, picks the first whose id matches and whose static
 * Descriptor is a MessageDescriptor, and returns null if none does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using echoserver.Attributes;

namespace echoserver.Tool
{
	public class MessageMetaInfoPool
	{
		private static MessageMetaInfoPool instance;

		/// <summary>
		/// Caps the type-to-id cache only; the parser cache has no limit.
		/// </summary>
		private readonly int maxCachedMsgCodeCount = 500;
		private List<Type> allIMessageType;
		private readonly Dictionary<short, MessageParser> cachedMessageParsers = new Dictionary<short, MessageParser>();
		private readonly Dictionary<Type, short> cachedMessageCodes = new Dictionary<Type, short>();

		public static MessageMetaInfoPool Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new MessageMetaInfoPool();
				}
				return instance;
			}
		}

		public short GetMessageCode(Type modelType)
		{
			lock (this)
			{
				short msgCode;
				if (!cachedMessageCodes.TryGetValue(modelType, out msgCode))
				{
					msgCode = GetMessageCodeImpl(modelType);
					cachedMessageCodes.Add(modelType, msgCode);
				}
				// Over the cap, the key enumerated first is evicted; an evicted type is simply
				// recomputed on its next lookup.
				while (cachedMessageCodes.Count > maxCachedMsgCodeCount)
				{
					cachedMessageCodes.Remove(cachedMessageCodes.Keys.First());
				}
				return msgCode;
			}
		}

		public MessageParser GetMessageParser(short messageId)
		{
			lock (this)
			{
				if (cachedMessageParsers.Keys.Contains(messageId))
				{
					return cachedMessageParsers[messageId];
				}
				if (allIMessageType == null)
				{
					allIMessageType = Assembly.GetExecutingAssembly().GetTypes().Where(t => t.GetInterfaces().Contains(typeof(IMessage))).ToList();
				}
				foreach (var type in allIMessageType)
				{
					// GetMessageCode takes the same lock again, which a Monitor lock allows on the
					// same thread.
					if (GetMessageCode(type) != messageId)
					{
						continue;
					}
					var protoDesc = type.GetProperty("Descriptor", BindingFlags.Static | BindingFlags.Public).GetValue(null, null) as MessageDescriptor;
					if (protoDesc == null)
					{
						continue;
					}
					cachedMessageParsers.Add(messageId, protoDesc.Parser);
					return protoDesc.Parser;
				}
				return null;
			}
		}

		private short GetMessageCodeImpl(Type messageType)
		{
			// Only the class's own attribute is read; types without one get -1.
			var classAttribute = messageType.GetCustomAttributes(typeof(MessageIdAttribute), false);
			if (classAttribute == null || classAttribute.Length <= 0)
			{
				return -1;
			}
			var attribute = classAttribute[0] as MessageIdAttribute;
			if (attribute == null)
			{
				return -1;
			}
			return attribute.MessageId;
		}
	}
}
