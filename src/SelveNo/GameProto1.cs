/*
 * Three protobuf message classes that convert between objects and the protobuf wire format.
 * InitStoreMsg holds six optional nested store messages, OppCancelGame carries no fields, and
 * LeagueConfigsMsg holds a list of LeagueData entries. In each class, WriteTo and CalculateSize
 * must agree on every byte, because the size is used as the length prefix when the message is
 * nested. Parser builds an empty instance and fills it through MergeFrom(CodedInputStream), which
 * reads tags until the stream reports 0. Clone goes through the copy constructor, and Descriptor
 * looks the type up by index in GameReflection.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SelveNo {
  [global::echoserver.Attributes.MessageId(global::OPCODE_GAME.OpInitStore)]
  public sealed class InitStoreMsg : pb::IMessage<InitStoreMsg> {
    /// <summary>
    /// MessageParser calls this lambda to get an empty InitStoreMsg, then fills it from the input,
    /// so the parameterless constructor must leave every field null, which means absent.
    /// </summary>
    private static readonly pb::MessageParser<InitStoreMsg> _parser = new pb::MessageParser<InitStoreMsg>(() => new InitStoreMsg());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InitStoreMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InitStoreMsg(InitStoreMsg other) : this() {
      // Each present sub-message is cloned rather than shared, so later changes to the copy never
      // reach other. A null field in other stays null here, so an absent field stays absent rather
      // than becoming an empty message.
      DailyStore = other.dailyStore_ != null ? other.DailyStore.Clone() : null;
      ActivityStore = other.activityStore_ != null ? other.ActivityStore.Clone() : null;
      ChestStoreMsg = other.chestStoreMsg_ != null ? other.ChestStoreMsg.Clone() : null;
      ItemStoreMsg = other.itemStoreMsg_ != null ? other.ItemStoreMsg.Clone() : null;
      CoinStoreMsg = other.coinStoreMsg_ != null ? other.CoinStoreMsg.Clone() : null;
      DiamondStoreMsg = other.diamondStoreMsg_ != null ? other.DiamondStoreMsg.Clone() : null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<InitStoreMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 114 is this message's position in the message list of GameReflection's file
      // descriptor. It must match that order, or reflection and JSON output would describe a
      // different message.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[114]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public InitStoreMsg Clone() {
      return new InitStoreMsg(this);
    }

    /// <summary>Field number for the "dailyStore" field.</summary>
    public const int DailyStoreFieldNumber = 1;
    /// <summary>
    /// Null marks the field as absent. WriteTo, CalculateSize, GetHashCode and both MergeFrom
    /// overloads all branch on this null check, and the setter stores any value as given, so
    /// assigning null clears the field.
    /// </summary>
    private global::SelveNo.DailyStore dailyStore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.DailyStore DailyStore {
      get { return dailyStore_; }
      set {
        dailyStore_ = value;
      }
    }

    /// <summary>Field number for the "activityStore" field.</summary>
    public const int ActivityStoreFieldNumber = 2;
    private global::SelveNo.ActivityStoreMsg activityStore_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ActivityStoreMsg ActivityStore {
      get { return activityStore_; }
      set {
        activityStore_ = value;
      }
    }

    /// <summary>Field number for the "chestStoreMsg" field.</summary>
    public const int ChestStoreMsgFieldNumber = 3;
    private global::SelveNo.ChestStoreMsg chestStoreMsg_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ChestStoreMsg ChestStoreMsg {
      get { return chestStoreMsg_; }
      set {
        chestStoreMsg_ = value;
      }
    }

    /// <summary>Field number for the "itemStoreMsg" field.</summary>
    public const int ItemStoreMsgFieldNumber = 4;
    private global::SelveNo.ItemStoreMsg itemStoreMsg_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.ItemStoreMsg ItemStoreMsg {
      get { return itemStoreMsg_; }
      set {
        itemStoreMsg_ = value;
      }
    }

    /// <summary>Field number for the "coinStoreMsg" field.</summary>
    public const int CoinStoreMsgFieldNumber = 5;
    private global::SelveNo.CoinStoreMsg coinStoreMsg_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.CoinStoreMsg CoinStoreMsg {
      get { return coinStoreMsg_; }
      set {
        coinStoreMsg_ = value;
      }
    }

    /// <summary>Field number for the "diamondStoreMsg" field.</summary>
    public const int DiamondStoreMsgFieldNumber = 6;
    private global::SelveNo.DiamondStoreMsg diamondStoreMsg_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.DiamondStoreMsg DiamondStoreMsg {
      get { return diamondStoreMsg_; }
      set {
        diamondStoreMsg_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // `as` yields null for any other type or for null, and the typed overload then returns
      // false.
      return Equals(other as InitStoreMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(InitStoreMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two nulls as equal and otherwise calls the sub-message's own Equals.
      // So two messages that both lack DailyStore match, but an absent store never equals a
      // present empty one.
      if (!object.Equals(DailyStore, other.DailyStore)) return false;
      if (!object.Equals(ActivityStore, other.ActivityStore)) return false;
      if (!object.Equals(ChestStoreMsg, other.ChestStoreMsg)) return false;
      if (!object.Equals(ItemStoreMsg, other.ItemStoreMsg)) return false;
      if (!object.Equals(CoinStoreMsg, other.CoinStoreMsg)) return false;
      if (!object.Equals(DiamondStoreMsg, other.DiamondStoreMsg)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present sub-message, and absent ones add nothing.
      // Equal messages therefore always produce equal hashes, which keeps this consistent with
      // Equals.
      int hash = 1;
      if (dailyStore_ != null) hash ^= DailyStore.GetHashCode();
      if (activityStore_ != null) hash ^= ActivityStore.GetHashCode();
      if (chestStoreMsg_ != null) hash ^= ChestStoreMsg.GetHashCode();
      if (itemStoreMsg_ != null) hash ^= ItemStoreMsg.GetHashCode();
      if (coinStoreMsg_ != null) hash ^= CoinStoreMsg.GetHashCode();
      if (diamondStoreMsg_ != null) hash ^= DiamondStoreMsg.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message in its JSON form for logs and debugging; the result is not meant to be
      // parsed back.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (dailyStore_ != null) {
        // The tag byte is (field number << 3) | 2, where wire type 2 means length-delimited. Field
        // 1 gives 8 | 2 = 10, field 2 gives 18, and so on up to field 6, which gives 50.
        // WriteMessage then writes the sub-message's length followed by its bytes.
        output.WriteRawTag(10);
        output.WriteMessage(DailyStore);
      }
      if (activityStore_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(ActivityStore);
      }
      if (chestStoreMsg_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(ChestStoreMsg);
      }
      if (itemStoreMsg_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(ItemStoreMsg);
      }
      if (coinStoreMsg_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(CoinStoreMsg);
      }
      if (diamondStoreMsg_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(DiamondStoreMsg);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (dailyStore_ != null) {
        // Each present field costs 1 byte for its tag, since every tag here is below 128 and fits
        // in one varint byte. ComputeMessageSize adds the length prefix and the body. Any change
        // to WriteTo must be mirrored here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DailyStore);
      }
      if (activityStore_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ActivityStore);
      }
      if (chestStoreMsg_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ChestStoreMsg);
      }
      if (itemStoreMsg_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ItemStoreMsg);
      }
      if (coinStoreMsg_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(CoinStoreMsg);
      }
      if (diamondStoreMsg_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DiamondStoreMsg);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(InitStoreMsg other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      if (other.dailyStore_ != null) {
        // A present sub-message in other is merged into ours rather than replacing it. If ours is
        // absent, an empty one is created and filled first, so the result holds its own copy
        // instead of other's instance. Fields that are set in other then overwrite or extend ours.
        if (dailyStore_ == null) {
          dailyStore_ = new global::SelveNo.DailyStore();
        }
        DailyStore.MergeFrom(other.DailyStore);
      }
      if (other.activityStore_ != null) {
        if (activityStore_ == null) {
          activityStore_ = new global::SelveNo.ActivityStoreMsg();
        }
        ActivityStore.MergeFrom(other.ActivityStore);
      }
      if (other.chestStoreMsg_ != null) {
        if (chestStoreMsg_ == null) {
          chestStoreMsg_ = new global::SelveNo.ChestStoreMsg();
        }
        ChestStoreMsg.MergeFrom(other.ChestStoreMsg);
      }
      if (other.itemStoreMsg_ != null) {
        if (itemStoreMsg_ == null) {
          itemStoreMsg_ = new global::SelveNo.ItemStoreMsg();
        }
        ItemStoreMsg.MergeFrom(other.ItemStoreMsg);
      }
      if (other.coinStoreMsg_ != null) {
        if (coinStoreMsg_ == null) {
          coinStoreMsg_ = new global::SelveNo.CoinStoreMsg();
        }
        CoinStoreMsg.MergeFrom(other.CoinStoreMsg);
      }
      if (other.diamondStoreMsg_ != null) {
        if (diamondStoreMsg_ == null) {
          diamondStoreMsg_ = new global::SelveNo.DiamondStoreMsg();
        }
        DiamondStoreMsg.MergeFrom(other.DiamondStoreMsg);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
      // region when this message is nested, and that ends the loop.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags, including a known field number sent with another wire type, are
            // skipped instead of causing an error. Their data is discarded and not kept for
            // re-serialization.
            input.SkipLastField();
            break;
          case 10: {
            // If the same field appears more than once in the input, each occurrence is read into
            // the same instance, so the occurrences merge as protobuf requires for sub-messages.
            if (dailyStore_ == null) {
              dailyStore_ = new global::SelveNo.DailyStore();
            }
            input.ReadMessage(dailyStore_);
            break;
          }
          case 18: {
            if (activityStore_ == null) {
              activityStore_ = new global::SelveNo.ActivityStoreMsg();
            }
            input.ReadMessage(activityStore_);
            break;
          }
          case 26: {
            if (chestStoreMsg_ == null) {
              chestStoreMsg_ = new global::SelveNo.ChestStoreMsg();
            }
            input.ReadMessage(chestStoreMsg_);
            break;
          }
          case 34: {
            if (itemStoreMsg_ == null) {
              itemStoreMsg_ = new global::SelveNo.ItemStoreMsg();
            }
            input.ReadMessage(itemStoreMsg_);
            break;
          }
          case 42: {
            if (coinStoreMsg_ == null) {
              coinStoreMsg_ = new global::SelveNo.CoinStoreMsg();
            }
            input.ReadMessage(coinStoreMsg_);
            break;
          }
          case 50: {
            if (diamondStoreMsg_ == null) {
              diamondStoreMsg_ = new global::SelveNo.DiamondStoreMsg();
            }
            input.ReadMessage(diamondStoreMsg_);
            break;
          }
        }
      }
    }

  }

  [global::echoserver.Attributes.MessageId(global::OPCODE_GAME.OpOppcancelgame)]
  public sealed class OppCancelGame : pb::IMessage<OppCancelGame> {
    /// <summary>
    /// OppCancelGame has no fields, so its instances differ only by type and by the opcode
    /// attribute above it.
    /// </summary>
    private static readonly pb::MessageParser<OppCancelGame> _parser = new pb::MessageParser<OppCancelGame>(() => new OppCancelGame());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OppCancelGame() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OppCancelGame(OppCancelGame other) : this() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<OppCancelGame> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[115]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public OppCancelGame Clone() {
      return new OppCancelGame(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as OppCancelGame);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(OppCancelGame other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // With no fields to compare, any two non-null instances are equal.
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // A constant hash matches Equals, which treats every instance as equal.
      int hash = 1;
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// There are no fields, so the serialized form is zero bytes, which agrees with CalculateSize
    /// returning 0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(OppCancelGame other) {
      if (other == null) {
        return;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop still has to read and skip every incoming field, so input that carries fields
      // parses without error and leaves the stream positioned past this message.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
        }
      }
    }

  }

  [global::echoserver.Attributes.MessageId(global::OPCODE_GAME.OpLeagueConfig)]
  public sealed class LeagueConfigsMsg : pb::IMessage<LeagueConfigsMsg> {
    private static readonly pb::MessageParser<LeagueConfigsMsg> _parser = new pb::MessageParser<LeagueConfigsMsg>(() => new LeagueConfigsMsg());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeagueConfigsMsg() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeagueConfigsMsg(LeagueConfigsMsg other) : this() {
      // RepeatedField.Clone copies the list and deep-clones each LeagueData element, so the two
      // messages share no entries.
      configs_ = other.configs_.Clone();
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<LeagueConfigsMsg> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[116]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public LeagueConfigsMsg Clone() {
      return new LeagueConfigsMsg(this);
    }

    /// <summary>Field number for the "configs" field.</summary>
    public const int ConfigsFieldNumber = 1;
    /// <summary>
    /// This codec pairs tag 10 (field 1, length-delimited) with LeagueData.Parser. WriteTo,
    /// CalculateSize and AddEntriesFrom all use it, which keeps encoding, sizing and decoding in
    /// step.
    /// </summary>
    private static readonly pb::FieldCodec<global::SelveNo.LeagueData> _repeated_configs_codec
        = pb::FieldCodec.ForMessage(10, global::SelveNo.LeagueData.Parser);
    /// <summary>
    /// The list is readonly and never null, and there is no setter, so callers change it in place
    /// through Configs. An empty list is written as nothing at all.
    /// </summary>
    private readonly pbc::RepeatedField<global::SelveNo.LeagueData> configs_ = new pbc::RepeatedField<global::SelveNo.LeagueData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SelveNo.LeagueData> Configs {
      get { return configs_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as LeagueConfigsMsg);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(LeagueConfigsMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField.Equals compares the count and then each element in order, so the same
      // configs in a different order are not equal.
      if(!configs_.Equals(other.configs_)) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list's hash depends on element order, in line with the ordered comparison in Equals.
      hash ^= configs_.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Each element is written as its own tag-10 record in list order, and an empty list writes
      // no bytes.
      configs_.WriteTo(output, _repeated_configs_codec);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // For each element, this counts one tag byte plus the length prefix and the element's body,
      // matching what WriteTo emits.
      size += configs_.CalculateSize(_repeated_configs_codec);
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(LeagueConfigsMsg other) {
      if (other == null) {
        return;
      }
      // Appends other's entries after ours instead of replacing them, so merging 3 configs into a
      // list of 2 gives 5. The appended entries are the same instances held by other, not copies.
      configs_.Add(other.configs_);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            // Each tag-10 record carries one LeagueData. AddEntriesFrom parses it and appends it,
            // so entries build up in the order they appear on the wire.
            configs_.AddEntriesFrom(input, _repeated_configs_codec);
            break;
          }
        }
      }
    }

  }

}
