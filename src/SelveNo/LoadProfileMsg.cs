/*
 * LoadProfileMsg is a protobuf message that carries a status code, an optional PlayerData snapshot
 * and a uint bit mask, encoded on the wire with tags 8, 18 and 24. Serialization runs through
 * CalculateSize and WriteTo. Parsing goes through the static Parser, which builds an empty
 * instance and fills it with MergeFrom(CodedInputStream). Alongside the wire format, GenPPBitMask
 * and HaveSetData build and test masks whose bit positions are PLAYER_DATA values. SetPlayerData
 * uses such a mask to copy selected fields from an incoming PlayerData into BasicData, returning
 * which fields changed and the earlier BasicData state.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {
  [global::echoserver.Attributes.MessageId(global::OPCODE_GAME.OpLoadProfile)]
  public sealed class LoadProfileMsg : pb::IMessage<LoadProfileMsg> {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoadProfileMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoadProfileMsg(LoadProfileMsg other) : this() {
      state_ = other.state_;
      // BasicData is taken from PlayerData.Clone rather than by assigning the reference, and a
      // null source stays null.
      BasicData = other.basicData_ != null ? other.BasicData.Clone() : null;
      dataMask_ = other.dataMask_;
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 1;
    private uint state_;

    /// <summary>Field number for the "basicData" field.</summary>
    public const int BasicDataFieldNumber = 2;
    private global::SelveNo.PlayerData basicData_;

    /// <summary>Field number for the "dataMask" field.</summary>
    public const int DataMaskFieldNumber = 3;
    private uint dataMask_;

    /// <summary>
    /// 0 if not set, OPOK if success, otherwise it's error code
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>
    /// TutorialType is a plain public field outside the wire format: WriteTo, CalculateSize, both
    /// MergeFrom overloads, Equals, GetHashCode and the copy constructor all leave it out.
    /// </summary>
    public E_TUTORIAL_TYPE TutorialType;

    /// <summary>
    /// For loading myself, this field is set
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.PlayerData BasicData {
      get { return basicData_; }
      set {
        basicData_ = value;
      }
    }

    /// <summary>
    /// see DataMask in enumeration.proto
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint DataMask {
      get { return dataMask_; }
      set {
        dataMask_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LoadProfileMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LoadProfileMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Only the three serialized fields are compared, and object.Equals treats two null BasicData
      // values as equal.
      if (State != other.State) return false;
      if (!object.Equals(BasicData, other.BasicData)) return false;
      if (DataMask != other.DataMask) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only non-default fields, so a zero or null field adds
      // nothing, which keeps it consistent with Equals.
      int hash = 1;
      if (State != 0) hash ^= State.GetHashCode();
      if (basicData_ != null) hash ^= BasicData.GetHashCode();
      if (DataMask != 0) hash ^= DataMask.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // A field at its default (0 or null) is never written. Tag 8 is field 1 as a varint
      // (1<<3|0), 18 is field 2 length-delimited (2<<3|2), and 24 is field 3 as a varint (3<<3|0).
      if (State != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(State);
      }
      if (basicData_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(BasicData);
      }
      if (DataMask != 0) {
        output.WriteRawTag(24);
        output.WriteUInt32(DataMask);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each present field costs one tag byte plus its encoded length. For example, State = 300
      // needs a two-byte varint, giving 1 + 2 = 3 bytes.
      if (State != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(State);
      }
      if (basicData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BasicData);
      }
      if (DataMask != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(DataMask);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LoadProfileMsg other) {
      // A null source is a no-op. Scalars are copied only when nonzero, so a merge can never reset
      // State or DataMask back to 0.
      if (other == null) {
        return;
      }
      if (other.State != 0) {
        State = other.State;
      }
      // BasicData is merged field by field into the existing instance, or into a fresh one if none
      // exists, rather than being replaced.
      if (other.basicData_ != null) {
        if (basicData_ == null) {
          basicData_ = new global::SelveNo.PlayerData();
        }
        BasicData.MergeFrom(other.BasicData);
      }
      if (other.DataMask != 0) {
        DataMask = other.DataMask;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at end of input, which ends the loop. Unknown tags are skipped with
      // SkipLastField, so messages with extra fields still parse.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            input.SkipLastField();
            break;
        case 8: {
          State = input.ReadUInt32();
          break;
        }
        case 18: {
          // A repeated tag 18 merges into the same nested instance instead of discarding what an
          // earlier occurrence read.
          if (basicData_ == null) {
            basicData_ = new global::SelveNo.PlayerData();
          }
          input.ReadMessage(basicData_);
          break;
        }
        case 24: {
          DataMask = input.ReadUInt32();
          break;
        }
      }
      }
    }


    public static void GenPPBitMask(ref uint mask, global::PLAYER_DATA playerProperty) {
      // Each PLAYER_DATA value is used as a bit index; for example, value 3 gives 1 << 3 = 8,
      // which is ORed into mask. C# masks int shift counts to five bits, so only values 0 to 31
      // map to distinct bits.
      int step = 1 << (int)playerProperty;
      mask |= (uint)step;
    }

    /// <summary>
    /// This is the test that pairs with GenPPBitMask. It reads no instance state and works for bit
    /// 31 too, because uint &amp; int is evaluated as long and the sign-extended bit still
    /// overlaps.
    /// </summary>
    public bool HaveSetData(uint bm, global::PLAYER_DATA playerProperty) {
      int step = (int)playerProperty;
      return (bm & (1 << step)) != 0;
    }


    internal void GetIntegratedAttributes(byte[] atts, byte[] attsSuitExtra) {
    }

    public scg::KeyValuePair<scg::List<global::PLAYER_DATA>, global::SelveNo.PlayerData> SetPlayerData(global::SelveNo.PlayerData playerData, uint mask) {
        // The snapshot is taken before any assignment, so it reflects the state prior to this
        // call. It is null when there was no BasicData yet.
        global::SelveNo.PlayerData old = null;
        if (BasicData != null) {
            old = new global::SelveNo.PlayerData(BasicData);
        }

        scg::List<global::PLAYER_DATA> changes = new scg::List<global::PLAYER_DATA>();
        // BasicData is created if absent so the writes below have a target. Id is copied
        // unconditionally, whatever the mask holds.
        if (BasicData == null) {
            BasicData = new global::SelveNo.PlayerData();
        }

        BasicData.Id = playerData.Id;

        // Each masked scalar follows the same pattern: add the flag to changes only if the value
        // differs, then assign it either way.
        if (HaveSetData(mask, global::PLAYER_DATA.PpNickname)) {
            if (BasicData.Nickname != playerData.Nickname) {
                changes.Add(global::PLAYER_DATA.PpNickname);
            }
            BasicData.Nickname = playerData.Nickname;
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpHeadicon)) {
            if (BasicData.HeadIcon != playerData.HeadIcon) {
                changes.Add(global::PLAYER_DATA.PpHeadicon);
            }
            BasicData.HeadIcon = playerData.HeadIcon;
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpEnergy)) {
            if (BasicData.Energy != playerData.Energy) {
                changes.Add(global::PLAYER_DATA.PpEnergy);
            }
            BasicData.Energy = playerData.Energy;
        }
        // A mask bit whose block is empty leaves BasicData untouched and adds nothing to changes.
        if (HaveSetData(mask, global::PLAYER_DATA.PpState)) {//stat change
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpActiveAvatars)) {//not used
        }
        // Equipment is always reported as changed when its bit is set, with no comparison.
        // EquipDatas is replaced wholesale by clearing it and adding the incoming entries.
        if (HaveSetData(mask, global::PLAYER_DATA.PpEquipments)) {
            BasicData.BaseFacade = playerData.BaseFacade;
            BasicData.EquipDatas.Clear();

            BasicData.EquipDatas.AddRange(playerData.EquipDatas);
            changes.Add(global::PLAYER_DATA.PpEquipments);

        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpGrade)) {
            if (BasicData.RobotGrade != playerData.RobotGrade) {
                changes.Add(global::PLAYER_DATA.PpGrade);
            }
            BasicData.RobotGrade = playerData.RobotGrade;
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpFans)) {
            if (BasicData.Fans != playerData.Fans) {
                changes.Add(global::PLAYER_DATA.PpFans);
            }
            BasicData.Fans = playerData.Fans;
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpWinCount)) {
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpLoseCount)) {
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpIsRobot)) {
            if (BasicData.IsRobot != playerData.IsRobot) {
                changes.Add(global::PLAYER_DATA.PpIsRobot);
            }
            BasicData.IsRobot = playerData.IsRobot;
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpGender)) {
            if (BasicData.Gender != playerData.Gender) {
                changes.Add(global::PLAYER_DATA.PpGender);
            }
            BasicData.Gender = playerData.Gender;
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpCoin)) {
            if (BasicData.CoinCount != playerData.CoinCount) {
                changes.Add(global::PLAYER_DATA.PpCoin);
            }
            BasicData.CoinCount = playerData.CoinCount;
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpDiamond)) {
            if (BasicData.Diamond != playerData.Diamond) {
                changes.Add(global::PLAYER_DATA.PpDiamond);
            }
            BasicData.Diamond = playerData.Diamond;
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpMedal)) {
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpPingLevel)) {
            // One flag covers two fields: PpPingLevel is reported when either PingLevel or
            // IsOnline differs from the incoming value.
            if (BasicData.PingLevel != playerData.PingLevel || BasicData.IsOnline != playerData.IsOnline) {
                changes.Add(global::PLAYER_DATA.PpPingLevel);
                BasicData.PingLevel = playerData.PingLevel;
                BasicData.IsOnline = playerData.IsOnline;
            }
            BasicData.IsOnline = playerData.IsOnline;
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpTeam)) {//not used
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpPlayingRoom)) {
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpEnergyRemainTime)) {
            if (BasicData.EnergyRemainTime != playerData.EnergyRemainTime) {
                changes.Add(global::PLAYER_DATA.PpEnergyRemainTime);
            }
            BasicData.EnergyRemainTime = playerData.EnergyRemainTime;
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpAttributes)) {
            // Attributes is assigned from playerData rather than merged, and the change test uses
            // the type's != operator.
            if (BasicData.Attributes != playerData.Attributes) {
                changes.Add(global::PLAYER_DATA.PpAttributes);
            }
            BasicData.Attributes = playerData.Attributes;
            if (BasicData.Attributes != null && BasicData.Attributes.SideStep == 0) {
            }
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpBadgeCount)) {//not used
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpAchievements)) {
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpTrophies)) {
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpChampionType)) {
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpGuild)) {
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpNicknameColor)) {//not used
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpActivityScore)) {//not used
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpRole)) {
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpCurfansStreak)) {//not used
        }
        if (HaveSetData(mask, global::PLAYER_DATA.PpScoreCard)) {
        }

        // Changes are listed in the order of these blocks, not in PLAYER_DATA value order, so
        // PpStaiumLv always comes last.
        if (HaveSetData(mask, global::PLAYER_DATA.PpStaiumLv)) {
            if (BasicData.StadiumLv != playerData.StadiumLv) {
                changes.Add(global::PLAYER_DATA.PpStaiumLv);
            }
            BasicData.StadiumLv = playerData.StadiumLv;
        }
        // The Key holds the changed flags, which may be empty. The Value holds the pre-call
        // snapshot, or null if BasicData did not exist before.
        return new scg::KeyValuePair<scg::List<global::PLAYER_DATA>, global::SelveNo.PlayerData>(changes, old);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LoadProfileMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is found by position: index 2 is the third message type declared in
      // GameReflection's file descriptor, so reordering those messages changes which one is
      // returned.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LoadProfileMsg Clone() {
      // Clone goes through the copy constructor, so it copies the same fields and likewise omits
      // TutorialType.
      return new LoadProfileMsg(this);
    }

    /// <summary>
    /// The factory supplies an empty instance, which the parser then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<LoadProfileMsg> _parser = new pb::MessageParser<LoadProfileMsg>(() => new LoadProfileMsg());
  }
}
#endregion
