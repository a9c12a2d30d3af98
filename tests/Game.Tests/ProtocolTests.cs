/*
 * Checks that the protobuf messages the client sends survive NetClient's framing, and that the
 * generated reflection holders build. FramingClient reaches the protected Encode and, by
 * reflection, the non-public DecodeBody, so a frame is made and read back with no socket. Fill
 * sets each field of a fresh message from its field number and recurses into nested messages. The
 * theory then compares the decoded message with the original.
 */
using System;
using System.Collections;
using System.Reflection;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using SelveNo;
using Xunit;

public class ProtocolTests
{
    /// <summary>NetClient with its protected encoder opened up; no socket is made.</summary>
    class FramingClient : NetClient
    {
        /// <summary>
        /// Returns the frame that Unframe reads back: a two-byte length, a two-byte id, then the
        /// body.
        /// </summary>
        public byte[] Frame(IMessage message)
        {
            return Encode(message);
        }

        /// <summary>What ReceiveData does with one whole frame: read the length and id, then decode the body.</summary>
        public IMessage Unframe(byte[] frame)
        {
            // The length counts the two-byte id as well as the body. A value of 12 means a 10-byte
            // body starting at offset 4, which is why bodyLength minus sizeof(short) is passed
            // below.
            short bodyLength = BitConverter.ToInt16(frame, 0);
            short messageId = BitConverter.ToInt16(frame, sizeof(short));
            // DecodeBody is looked up by name and flags. Renaming it or changing the four
            // arguments passed here breaks this only at run time.
            MethodInfo decodeBody = typeof(NetClient).GetMethod("DecodeBody", BindingFlags.Instance | BindingFlags.NonPublic);
            return (IMessage)decodeBody.Invoke(this, new object[] { messageId, frame, 2 * sizeof(short), bodyLength - sizeof(short) });
        }
    }

    /// <summary>One message of each kind that the jobs send (Game.SendExternalMsg and NetClient.Send callers).</summary>
    public static TheoryData<Type> SentMessages = new TheoryData<Type>
    {
        typeof(RequestGameserverMsg), typeof(HeartBeat), typeof(HeartBeatBack), typeof(LoginMsg), typeof(LoadProfileMsg),
        typeof(RequestDefaultUserName), typeof(RequestPlayerDataMsg), typeof(LeagueGroupMsg), typeof(LeagueSettledMsg),
        typeof(LoadSkillMsg), typeof(LearnSkillMsg), typeof(LoadStadiumsMsg), typeof(HandleStadiumsMsg), typeof(ChallengeMsg),
        typeof(CancelChallengeMsg), typeof(PlayerIntroFinishedMsg), typeof(SyncShootingCmdMsg), typeof(SyncGKeepingCmdMsg),
        typeof(SyncMovingCmdMsg), typeof(ShootingResultMsg), typeof(KeepingResultMsg), typeof(ReadyForNextTurnMsg),
        typeof(UpdatePassionMsg), typeof(UpdateTiredValueMsg), typeof(UseSkillMsg), typeof(SelectedItemMsg), typeof(EmojiMsg),
        typeof(ShopItemMsg), typeof(ReplaceEquipMsg), typeof(UpgradeEquipMsg), typeof(ReplaceBaseFacadeMsg),
        typeof(CoinCountChangedMsg), typeof(DiamondCountChangedMsg), typeof(FansCountChangedMsg), typeof(ChestRecordMsg),
        typeof(UnlockChestMsg), typeof(UnlockedChestMsg), typeof(RightAwayUnlockMsg), typeof(OpenChestMsg), typeof(GainChestMsg),
        typeof(ResetMsg), typeof(DailyStore), typeof(BuyEquip), typeof(ASShopGiftBagMsg), typeof(ChSShopChestMsg),
        typeof(ISShopItemMsg), typeof(CoSShopCoinPackMsg), typeof(ReadEmailMsg), typeof(GetedAttachmentMsg),
        typeof(DeleteEmailMsg), typeof(LeaderBoardMsg),
    };

    [Theory]
    [MemberData(nameof(SentMessages))]
    public void SentMessageComesBackEqualThroughNetClientFraming(Type messageType)
    {
        // Each listed type needs a public parameterless constructor, as generated protobuf classes
        // have.
        var message = (IMessage)Activator.CreateInstance(messageType);
        Fill(message, 0);
        var client = new FramingClient();

        byte[] frame = client.Frame(message);

        Assert.NotEqual(-1, BitConverter.ToInt16(frame, sizeof(short)));
        // Generated messages compare by field values, so any field that is lost or altered in
        // Encode or DecodeBody fails here.
        Assert.Equal(message, client.Unframe(frame));
    }

    [Fact]
    public void ReflectionHoldersBuildTheirDescriptors()
    {
        FileDescriptor[] files =
        {
            GameReflection.Descriptor, SkillReflection.Descriptor, ShareddefinesReflection.Descriptor,
            GameCoreReflection.Descriptor, GameClientReflection.Descriptor,
        };
        foreach (FileDescriptor file in files)
        {
            foreach (MessageDescriptor type in file.MessageTypes)
            {
                foreach (FieldDescriptor field in type.Fields.InDeclarationOrder())
                {
                    // Reading Accessor makes each descriptor build the accessor for every field,
                    // not only for the fields that the round-trip theory touches.
                    Assert.NotNull(field.Accessor);
                }
            }
        }
        // Index 4 is positional, so reordering the messages in the skill file moves SkillData and
        // fails this line.
        Assert.Same(typeof(SkillData), SkillReflection.Descriptor.MessageTypes[4].ClrType);
        Assert.Same(typeof(E_LOGIN_STATES), LoginMsg.Descriptor.FindFieldByName("state").EnumType.ClrType);
        Assert.Same(typeof(E_PING_LEVEL), PlayerData.Descriptor.FindFieldByName("pingLevel").EnumType.ClrType);
    }

    /// <summary>Gives every field a value other than its default, two entries to each list, down to nested messages.</summary>
    static void Fill(IMessage message, int depth)
    {
        foreach (FieldDescriptor field in message.Descriptor.Fields.InFieldNumberOrder())
        {
            object value;
            switch (field.FieldType)
            {
                // Values depend on the field number, so two fields of one type differ. For field 3
                // they are: Int32 -10, UInt32 303, Int64 5000000003 (past the 32-bit range), Float
                // 3.75 and String "text3".
                case FieldType.Int32: value = -7 - field.FieldNumber; break;
                case FieldType.UInt32: value = (uint)(300 + field.FieldNumber); break;
                case FieldType.Int64: value = 5000000000L + field.FieldNumber; break;
                case FieldType.Bool: value = true; break;
                case FieldType.Float: value = 1.25f * field.FieldNumber; break;
                case FieldType.String: value = "text" + field.FieldNumber; break;
                case FieldType.Bytes: value = ByteString.CopyFromUtf8("bytes" + field.FieldNumber); break;
                case FieldType.Enum:
                    var values = field.EnumType.Values;
                    // Uses the last declared value, turned from its number into the CLR enum.
                    value = Enum.ToObject(field.EnumType.ClrType, values[values.Count - 1].Number);
                    break;
                case FieldType.Message:
                    // Maps stay empty. Nested messages are filled from depth 1 to depth 3, where
                    // message fields are left unset; this also ends recursion on types that
                    // contain themselves.
                    if (field.IsMap || depth > 2)
                    {
                        continue;
                    }
                    var nested = (IMessage)Activator.CreateInstance(field.MessageType.ClrType);
                    Fill(nested, depth + 1);
                    value = nested;
                    break;
                default:
                    // Any other field type, such as double or the fixed and signed encodings,
                    // throws, so a message using one fails its theory case.
                    throw new NotSupportedException(field.FieldType.ToString());
            }
            if (field.IsRepeated)
            {
                // A repeated field is extended in place through the list the accessor returns. The
                // value is added twice, so both entries must survive the round trip.
                var list = (IList)field.Accessor.GetValue(message);
                list.Add(value);
                list.Add(value);
            }
            else
            {
                field.Accessor.SetValue(message, value);
            }
        }
    }
}
