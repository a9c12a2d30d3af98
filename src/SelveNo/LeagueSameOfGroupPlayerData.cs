/*
 * Describes one player entry with two integer fields, Place and Fans, and four string fields,
 * HeadIcon, Nickname, Club and Nation, as a flat protobuf message with no nested messages. Parser
 * creates an empty instance and MergeFrom(CodedInputStream) fills it tag by tag, while
 * CalculateSize and WriteTo turn it into bytes. The string setters reject null, so the string
 * fields are never null, and the hashing, writing and merging code can test Length without a null
 * check. Zero integers and empty strings count as unset: they are not written, hashed or merged
 * over existing values.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#pragma warning disable 1591, 0612, 3021
namespace SelveNo {

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class LeagueSameOfGroupPlayerData : pb::IMessage<LeagueSameOfGroupPlayerData> {
    /// <summary>
    /// The factory yields a new empty entry per parse, so parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<LeagueSameOfGroupPlayerData> _parser = new pb::MessageParser<LeagueSameOfGroupPlayerData>(() => new LeagueSameOfGroupPlayerData());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public LeagueSameOfGroupPlayerData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public LeagueSameOfGroupPlayerData(LeagueSameOfGroupPlayerData other) : this() {
      place_ = other.place_;
      fans_ = other.fans_;
      // Strings are immutable, so copying the references gives the clone values that cannot change
      // under it.
      headIcon_ = other.headIcon_;
      nickname_ = other.nickname_;
      club_ = other.club_;
      nation_ = other.nation_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<LeagueSameOfGroupPlayerData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[120]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public LeagueSameOfGroupPlayerData Clone() {
      return new LeagueSameOfGroupPlayerData(this);
    }

    /// <summary>Field number for the "place" field.</summary>
    public const int PlaceFieldNumber = 1;
    /// <summary>
    /// Place and Fans accept any int, including zero and negatives. Zero is never sent, so a place
    /// of 0 reads back as 0 only because that is the default.
    /// </summary>
    private int place_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Place {
      get { return place_; }
      set {
        place_ = value;
      }
    }

    /// <summary>Field number for the "fans" field.</summary>
    public const int FansFieldNumber = 2;
    private int fans_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Fans {
      get { return fans_; }
      set {
        fans_ = value;
      }
    }

    /// <summary>Field number for the "headIcon" field.</summary>
    public const int HeadIconFieldNumber = 3;
    /// <summary>
    /// The empty-string initial value keeps the never-null rule before any setter runs.
    /// </summary>
    private string headIcon_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string HeadIcon {
      get { return headIcon_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, so every assignment path, including
        // parsing, keeps the field non-null.
        headIcon_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "nickname" field.</summary>
    public const int NicknameFieldNumber = 4;
    private string nickname_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Nickname {
      get { return nickname_; }
      set {
        nickname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "club" field.</summary>
    public const int ClubFieldNumber = 5;
    private string club_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Club {
      get { return club_; }
      set {
        club_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "nation" field.</summary>
    public const int NationFieldNumber = 6;
    private string nation_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Nation {
      get { return nation_; }
      set {
        nation_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      return Equals(other as LeagueSameOfGroupPlayerData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(LeagueSameOfGroupPlayerData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Place != other.Place) return false;
      if (Fans != other.Fans) return false;
      // String != compares by value, so two separately parsed entries with the same text are
      // equal.
      if (HeadIcon != other.HeadIcon) return false;
      if (Nickname != other.Nickname) return false;
      if (Club != other.Club) return false;
      if (Nation != other.Nation) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      int hash = 1;
      // Each nondefault field is XORed into a hash seeded with 1, so an all-default entry hashes
      // to 1, and equal entries hash equally.
      if (Place != 0) hash ^= Place.GetHashCode();
      if (Fans != 0) hash ^= Fans.GetHashCode();
      if (HeadIcon.Length != 0) hash ^= HeadIcon.GetHashCode();
      if (Nickname.Length != 0) hash ^= Nickname.GetHashCode();
      if (Club.Length != 0) hash ^= Club.GetHashCode();
      if (Nation.Length != 0) hash ^= Nation.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Place != 0) {
        // Tag 8 is field 1 as a varint: (1 << 3) | 0.
        output.WriteRawTag(8);
        output.WriteInt32(Place);
      }
      if (Fans != 0) {
        // Tag 16 is field 2 as a varint: (2 << 3) | 0 = 16.
        output.WriteRawTag(16);
        output.WriteInt32(Fans);
      }
      if (HeadIcon.Length != 0) {
        // Tags 26, 34, 42 and 50 are fields 3 to 6 as length-delimited values: (n << 3) | 2, so
        // field 3 gives 24 + 2 = 26. WriteString emits the UTF-8 byte length and then the bytes.
        output.WriteRawTag(26);
        output.WriteString(HeadIcon);
      }
      if (Nickname.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Nickname);
      }
      if (Club.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Club);
      }
      if (Nation.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Nation);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      int size = 0;
      if (Place != 0) {
        // Every field number here is below 16, so each tag fits in the single byte counted by the
        // 1.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Place);
      }
      if (Fans != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Fans);
      }
      if (HeadIcon.Length != 0) {
        // ComputeStringSize counts UTF-8 bytes plus their length prefix, not characters: a
        // nickname of 3 two-byte characters adds 1 + 1 + 6 = 8.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(HeadIcon);
      }
      if (Nickname.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Nickname);
      }
      if (Club.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Club);
      }
      if (Nation.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Nation);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(LeagueSameOfGroupPlayerData other) {
      if (other == null) {
        return;
      }
      // Only nondefault values in other overwrite this entry, so merging cannot reset a field to
      // zero or to the empty string.
      if (other.Place != 0) {
        Place = other.Place;
      }
      if (other.Fans != 0) {
        Fans = other.Fans;
      }
      if (other.HeadIcon.Length != 0) {
        HeadIcon = other.HeadIcon;
      }
      if (other.Nickname.Length != 0) {
        Nickname = other.Nickname;
      }
      if (other.Club.Length != 0) {
        Club = other.Club;
      }
      if (other.Nation.Length != 0) {
        Nation = other.Nation;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of input. When a field repeats, the last value read wins,
      // because each case assigns through its setter.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // An unknown tag is skipped and dropped, so it is lost if the entry is written out
            // again.
            input.SkipLastField();
            break;
          case 8: {
            Place = input.ReadInt32();
            break;
          }
          case 16: {
            Fans = input.ReadInt32();
            break;
          }
          case 26: {
            // ReadString decodes the UTF-8 bytes, and the setter stores the result.
            HeadIcon = input.ReadString();
            break;
          }
          case 34: {
            Nickname = input.ReadString();
            break;
          }
          case 42: {
            Club = input.ReadString();
            break;
          }
          case 50: {
            Nation = input.ReadString();
            break;
          }
        }
      }
    }

  }

}
