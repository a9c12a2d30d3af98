/*
 * Defines messages for the game client channel: one carrying a list of floats, one with no fields,
 * and one holding a string-to-Any map plus an OPCODE_GAME value. Descriptors are read from
 * GameClientReflection at fixed positions 8, 9 and 10. The first two types carry a MessageId
 * attribute naming an OPCODE_GAME value. ClientInnerMsg also keeps a private dictionary, reached
 * through Has, Put and Get<T>, that serialization, equality, hashing, cloning and merging never
 * touch. Values put there therefore stay with that one instance.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using pbwkt = global::Google.Protobuf.WellKnownTypes;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  #region Messages
  [global::echoserver.Attributes.MessageId((global::OPCODE_GAME.MsgBallGoal))]
  public sealed class BallGoalMsg : pb::IMessage<BallGoalMsg> {
    private static readonly pb::MessageParser<BallGoalMsg> _parser = new pb::MessageParser<BallGoalMsg>(() => new BallGoalMsg());
    public static pb::MessageParser<BallGoalMsg> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      // Position 8 must match this message's place among the message types of the
      // GameClientReflection descriptor.
      get { return global::SelveNo.GameClientReflection.Descriptor.MessageTypes[8]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public BallGoalMsg() { }

    public BallGoalMsg(BallGoalMsg other) : this() {
      // RepeatedField.Clone gives the copy its own list, so adding to the clone's HitPoint leaves
      // the source unchanged.
      hitPoint_ = other.hitPoint_.Clone();
    }

    public BallGoalMsg Clone() {
      return new BallGoalMsg(this);
    }

    /// <summary>Field number for the "hitPoint" field.</summary>
    public const int HitPointFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with the length-delimited wire type. WriteTo therefore emits the floats
    /// packed: one tag, one length, then four bytes per value.
    /// </summary>
    private static readonly pb::FieldCodec<float> _repeated_hitPoint_codec
        = pb::FieldCodec.ForFloat(10);
    /// <summary>
    /// Readonly and exposed without a setter, so callers change the contents in place but never
    /// replace the list.
    /// </summary>
    private readonly pbc::RepeatedField<float> hitPoint_ = new pbc::RepeatedField<float>();
    public pbc::RepeatedField<float> HitPoint {
      get { return hitPoint_; }
    }

    public override bool Equals(object other) {
      return Equals(other as BallGoalMsg);
    }

    public bool Equals(BallGoalMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compares element by element, so the same values in a different order are unequal.
      if(!hitPoint_.Equals(other.hitPoint_)) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      hash ^= hitPoint_.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      hitPoint_.WriteTo(output, _repeated_hitPoint_codec);
    }

    public int CalculateSize() {
      int size = 0;
      // For three points this is 1 tag byte + 1 length byte + 12 data bytes = 14. An empty list
      // adds 0 and writes nothing.
      size += hitPoint_.CalculateSize(_repeated_hitPoint_codec);
      return size;
    }

    public void MergeFrom(BallGoalMsg other) {
      if (other == null) {
        return;
      }
      // Appends rather than replaces. For example, merging [1, 2] into [3] gives [3, 1, 2].
      hitPoint_.Add(other.hitPoint_);
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          // Case 10 reads a packed block. Case 13 (field 1, fixed32) reads a single unpacked
          // float. Both append, so either encoding parses into the same list.
          case 10:
          case 13: {
            hitPoint_.AddEntriesFrom(input, _repeated_hitPoint_codec);
            break;
          }
        }
      }
    }

  }

  [global::echoserver.Attributes.MessageId((global::OPCODE_GAME.MsgRecievePlayerprofile))]
  public sealed class RecievePlayerprofile : pb::IMessage<RecievePlayerprofile> {
    private static readonly pb::MessageParser<RecievePlayerprofile> _parser = new pb::MessageParser<RecievePlayerprofile>(() => new RecievePlayerprofile());
    public static pb::MessageParser<RecievePlayerprofile> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameClientReflection.Descriptor.MessageTypes[9]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public RecievePlayerprofile() { }

    public RecievePlayerprofile(RecievePlayerprofile other) : this() {
    }

    public RecievePlayerprofile Clone() {
      return new RecievePlayerprofile(this);
    }

    public override bool Equals(object other) {
      return Equals(other as RecievePlayerprofile);
    }

    public bool Equals(RecievePlayerprofile other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // With no fields, any two non-null instances are equal.
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      // The constant hash matches Equals, which treats every instance as equal.
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
    }

    public int CalculateSize() {
      int size = 0;
      return size;
    }

    public void MergeFrom(RecievePlayerprofile other) {
      if (other == null) {
        return;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Every tag is skipped, so parsing any well-formed input yields an empty message.
            input.SkipLastField();
            break;
        }
      }
    }

  }
  
  public sealed class ClientInnerMsg : pb::IMessage<ClientInnerMsg>{
    private static readonly pb::MessageParser<ClientInnerMsg> _parser = new pb::MessageParser<ClientInnerMsg>(() => new ClientInnerMsg());
    public static pb::MessageParser<ClientInnerMsg> Parser { get { return _parser; } }

    public static pbr::MessageDescriptor Descriptor {
      get { return global::SelveNo.GameClientReflection.Descriptor.MessageTypes[10]; }
    }

    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    public ClientInnerMsg Clone() {
      return new ClientInnerMsg(this);
    }

    /// <summary>Field number for the "paras" field.</summary>
    public const int ParasFieldNumber = 1;
    /// <summary>
    /// Each map entry is written under tag 10 as a nested message, with the string key under tag 10
    /// and the Any value under tag 18 inside it.
    /// </summary>
    private static readonly pbc::MapField<string, pbwkt::Any>.Codec _map_paras_codec
        = new pbc::MapField<string, pbwkt::Any>.Codec(pb::FieldCodec.ForString(10), pb::FieldCodec.ForMessage(18, pbwkt::Any.Parser), 10);
    private readonly pbc::MapField<string, pbwkt::Any> paras_ = new pbc::MapField<string, pbwkt::Any>();
    public pbc::MapField<string, pbwkt::Any> Paras {
      get { return paras_; }
    }

    /// <summary>Field number for the "opcode" field.</summary>
    public const int OpcodeFieldNumber = 2;
    /// <summary>
    /// Zero is the proto3 default; it is omitted on write and hashes to nothing.
    /// </summary>
    private global::OPCODE_GAME opcode_ = 0;
    public global::OPCODE_GAME Opcode {
      get { return opcode_; }
      set {
        opcode_ = value;
      }
    }

    public override bool Equals(object other) {
      return Equals(other as ClientInnerMsg);
    }

    public bool Equals(ClientInnerMsg other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Map equality compares entries by key and value; key2Val plays no part.
      if (!Paras.Equals(other.Paras)) return false;
      if (Opcode != other.Opcode) return false;
      return true;
    }

    public override int GetHashCode() {
      int hash = 1;
      hash ^= Paras.GetHashCode();
      if (Opcode != 0) hash ^= Opcode.GetHashCode();
      return hash;
    }

    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    public void WriteTo(pb::CodedOutputStream output) {
      paras_.WriteTo(output, _map_paras_codec);
      if (Opcode != 0) {
        // Tag 16 is field 2 with the varint wire type, and the enum is written as its integer
        // value.
        output.WriteRawTag(16);
        output.WriteEnum((int) Opcode);
      }
    }

    public int CalculateSize() {
      int size = 0;
      size += paras_.CalculateSize(_map_paras_codec);
      if (Opcode != 0) {
        // One tag byte plus the varint length of the enum's integer value.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Opcode);
      }
      return size;
    }

    public void MergeFrom(ClientInnerMsg other) {
      if (other == null) {
        return;
      }
      paras_.Add(other.paras_);
      // The opcode from other replaces this one only when non-zero, so merging a default message
      // keeps the current opcode.
      if (other.Opcode != 0) {
        Opcode = other.Opcode;
      }
    }

    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            input.SkipLastField();
            break;
          case 10: {
            paras_.AddEntriesFrom(input, _map_paras_codec);
            break;
          }
          case 16: {
            // The raw integer is cast without checking it against OPCODE_GAME, so a number with no
            // named member is kept as read.
            opcode_ = (global::OPCODE_GAME) input.ReadEnum();
            break;
          }
        }
      }
    }
    
    public ClientInnerMsg() { }
    
    public ClientInnerMsg(ClientInnerMsg other) : this() {
      // Replaces the map built by the field initializer with a clone of the source's map. key2Val
      // is not copied, so Has on the clone returns false for every key.
      paras_ = other.paras_.Clone();
      opcode_ = other.opcode_;
    }
    
    /// <summary>
    /// Does not chain to this(), but field initializers still run. Paras therefore starts as an
    /// empty map and key2Val as null.
    /// </summary>
    public ClientInnerMsg(global::OPCODE_GAME gameCode) {
      Opcode = gameCode;
    }

    /// <summary>
    /// Stays null until the first Put, which allocates it through Check; the read paths handle null
    /// themselves.
    /// </summary>
    private scg::Dictionary<string, object> key2Val;

    public bool Has(string key){
      // Before any Put there is no dictionary, so every key reports as absent.
      if(key2Val == null){
        return false;
      }
      return key2Val.ContainsKey(key);
    }

    public void Put(string key, object message){
      Check();

      // A duplicate key overwrites the earlier value, so only the latest Put for a key is kept.
      if(key2Val.ContainsKey(key)){
        key2Val[key] = message;
      }else{
        key2Val.Add(key, message);
      }
    }

    public T Get<T>(string key) {
      // A missing key returns default(T), the same as a stored value that converts to the default,
      // so callers cannot tell the two apart.
      if(key2Val == null || !key2Val.ContainsKey(key)){
        return default(T);
      }

      try {
        // Convert.ChangeType converts between convertible types. For example, a stored int 5 read
        // as Get<long> gives 5L, and read as Get<string> gives "5". A stored "abc" read as
        // Get<int> throws, and the catch returns 0.
        return (T)global::System.Convert.ChangeType(key2Val[key], typeof(T));
      }
      catch (global::System.Exception) {
        return default(T);
      }
    }

    /// <summary>
    /// Put calls this before touching the dictionary, which lets allocation wait until a value is
    /// first stored.
    /// </summary>
    private void Check(){
      if(key2Val == null){
        key2Val = new scg::Dictionary<string, object>();
      }
    }
  }

  #endregion
}

#endregion Designer generated code
