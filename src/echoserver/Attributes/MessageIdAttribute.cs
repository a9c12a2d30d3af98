/*
 * Tags a message class with its numeric id, given directly or as an OPCODE_GAME value narrowed to
 * short.
 */
using System;

namespace echoserver.Attributes
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
	public class MessageIdAttribute : Attribute
	{
		public short MessageId { get; set; }

		public MessageIdAttribute(short id)
		{
			MessageId = id;
		}

		public MessageIdAttribute(OPCODE_GAME opcode)
		{
			MessageId = (short)opcode;
		}
	}
}
