/*
 * Defines the Email protocol-buffer message: twelve scalar, string and nested-message fields with
 * property accessors, plus their binary wire format. Values reach an instance in four ways:
 * through property setters, the copy constructor, MergeFrom from another Email, or MergeFrom from
 * a CodedInputStream. They leave through WriteTo, whose byte count CalculateSize predicts. A field
 * holding its default (zero, false, empty string or null attachment) is not written, hashed or
 * merged, so a default field and an absent one look the same. Parser builds fresh instances for
 * the library, and Descriptor ties the type to GameReflection's schema for reflection and JSON
 * text.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {

  #region Messages
  [global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
  public sealed class Email : pb::IMessage<Email> {
    /// <summary>
    /// One parser is shared by all callers, and its factory lambda gives each parse a new empty
    /// Email to fill, so parsed instances never share state.
    /// </summary>
    private static readonly pb::MessageParser<Email> _parser = new pb::MessageParser<Email>(() => new Email());

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Email> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by position, so entry 76 of GameReflection's message list must
      // be this type's entry, or reflection and ToString would describe the wrong message.
      get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[76]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Email() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Email(Email other) : this() {
      id_ = other.id_;
      title_ = other.title_;
      content_ = other.content_;
      recTime_ = other.recTime_;
      delTime_ = other.delTime_;
      readed_ = other.readed_;
      geted_ = other.geted_;
      extra_ = other.extra_;
      senderId_ = other.senderId_;
      // The attachment is the only mutable reference copied, and it goes through Clone. Strings
      // are immutable, so sharing them is harmless, but a shared EmailAttachment would let edits
      // to one Email show in the other. A null attachment stays null.
      Attachment = other.attachment_ != null ? other.Attachment.Clone() : null;
      receiverId_ = other.receiverId_;
      isId_ = other.isId_;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Email Clone() {
      // Returns a copy built by the copy constructor, so the result keeps no mutable reference to
      // this instance beyond what EmailAttachment.Clone shares.
      return new Email(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private uint id_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Id {
      get { return id_; }
      set {
        id_ = value;
      }
    }

    /// <summary>Field number for the "title" field.</summary>
    public const int TitleFieldNumber = 2;
    private string title_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Title {
      get { return title_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, which keeps title_ non-null so
        // Title.Length in hashing, sizing, writing and merging never fails; use an empty string
        // for no title.
        title_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "content" field.</summary>
    public const int ContentFieldNumber = 3;
    private string content_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Content {
      get { return content_; }
      set {
        // The same null check guards content_, which starts as an empty string and can never
        // become null through this setter.
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "recTime" field.</summary>
    public const int RecTimeFieldNumber = 4;
    private long recTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long RecTime {
      get { return recTime_; }
      set {
        recTime_ = value;
      }
    }

    /// <summary>Field number for the "delTime" field.</summary>
    public const int DelTimeFieldNumber = 5;
    private long delTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long DelTime {
      get { return delTime_; }
      set {
        delTime_ = value;
      }
    }

    /// <summary>Field number for the "readed" field.</summary>
    public const int ReadedFieldNumber = 6;
    private bool readed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Readed {
      get { return readed_; }
      set {
        readed_ = value;
      }
    }

    /// <summary>Field number for the "geted" field.</summary>
    public const int GetedFieldNumber = 7;
    private bool geted_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Geted {
      get { return geted_; }
      set {
        geted_ = value;
      }
    }

    /// <summary>Field number for the "extra" field.</summary>
    public const int ExtraFieldNumber = 8;
    private string extra_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Extra {
      get { return extra_; }
      set {
        // The same null check guards extra_, which starts as an empty string and can never become
        // null through this setter.
        extra_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "sender_id" field.</summary>
    public const int SenderIdFieldNumber = 9;
    private uint senderId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint SenderId {
      get { return senderId_; }
      set {
        senderId_ = value;
      }
    }

    /// <summary>Field number for the "attachment" field.</summary>
    public const int AttachmentFieldNumber = 10;
    /// <summary>
    /// Null means absent. Unlike the string fields, the setter does not reject null, and any
    /// non-null value, even an empty EmailAttachment, counts as present and is written as field 10.
    /// </summary>
    private global::SelveNo.EmailAttachment attachment_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SelveNo.EmailAttachment Attachment {
      get { return attachment_; }
      set {
        attachment_ = value;
      }
    }

    /// <summary>Field number for the "receiver_id" field.</summary>
    public const int ReceiverIdFieldNumber = 11;
    private uint receiverId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint ReceiverId {
      get { return receiverId_; }
      set {
        receiverId_ = value;
      }
    }

    /// <summary>Field number for the "is_id" field.</summary>
    public const int IsIdFieldNumber = 12;
    /// <summary>
    /// Signed 32-bit, so a negative value is varint-encoded as ten bytes on the wire, unlike the
    /// unsigned id fields.
    /// </summary>
    private int isId_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int IsId {
      get { return isId_; }
      set {
        isId_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Email);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Email other) {
      // A null argument is never equal, and the same reference returns true before the
      // field-by-field comparison runs.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Title != other.Title) return false;
      if (Content != other.Content) return false;
      if (RecTime != other.RecTime) return false;
      if (DelTime != other.DelTime) return false;
      if (Readed != other.Readed) return false;
      if (Geted != other.Geted) return false;
      if (Extra != other.Extra) return false;
      if (SenderId != other.SenderId) return false;
      // object.Equals handles a null on either side, so two Emails without attachments compare
      // equal here, while one with and one without do not.
      if (!object.Equals(Attachment, other.Attachment)) return false;
      if (ReceiverId != other.ReceiverId) return false;
      if (IsId != other.IsId) return false;
      return true;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only fields that differ from their defaults. Equal
      // messages therefore get equal hashes, because Equals requires every field to match.
      int hash = 1;
      if (Id != 0) hash ^= Id.GetHashCode();
      if (Title.Length != 0) hash ^= Title.GetHashCode();
      if (Content.Length != 0) hash ^= Content.GetHashCode();
      if (RecTime != 0L) hash ^= RecTime.GetHashCode();
      if (DelTime != 0L) hash ^= DelTime.GetHashCode();
      if (Readed != false) hash ^= Readed.GetHashCode();
      if (Geted != false) hash ^= Geted.GetHashCode();
      if (Extra.Length != 0) hash ^= Extra.GetHashCode();
      if (SenderId != 0) hash ^= SenderId.GetHashCode();
      if (attachment_ != null) hash ^= Attachment.GetHashCode();
      if (ReceiverId != 0) hash ^= ReceiverId.GetHashCode();
      if (IsId != 0) hash ^= IsId.GetHashCode();
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Gives a JSON-style text of the message through the library's diagnostic formatter, for
      // debugging display.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in field-number order, each as a one-byte tag (field number shifted left
      // three bits, ORed with the wire type) followed by its value. For example, Id = 5 writes
      // 0x08 0x05, and tag 18 is field 2 with the length-delimited type 2.
      if (Id != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Id);
      }
      if (Title.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Title);
      }
      if (Content.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Content);
      }
      if (RecTime != 0L) {
        output.WriteRawTag(32);
        output.WriteInt64(RecTime);
      }
      if (DelTime != 0L) {
        output.WriteRawTag(40);
        output.WriteInt64(DelTime);
      }
      if (Readed != false) {
        output.WriteRawTag(48);
        output.WriteBool(Readed);
      }
      if (Geted != false) {
        output.WriteRawTag(56);
        output.WriteBool(Geted);
      }
      if (Extra.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Extra);
      }
      if (SenderId != 0) {
        output.WriteRawTag(72);
        output.WriteUInt32(SenderId);
      }
      if (attachment_ != null) {
        // Tag 82 is field 10 with the length-delimited type, and the nested message follows with
        // its length first.
        output.WriteRawTag(82);
        output.WriteMessage(Attachment);
      }
      if (ReceiverId != 0) {
        output.WriteRawTag(88);
        output.WriteUInt32(ReceiverId);
      }
      if (IsId != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(IsId);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // This must stay in step with WriteTo, using the same conditions, and each tag costs one
      // byte because every field number here is below 16. For Title = "hi", the cost is 1 tag
      // byte, 1 length byte and 2 UTF-8 bytes, a total of 4.
      int size = 0;
      if (Id != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Id);
      }
      if (Title.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Title);
      }
      if (Content.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      if (RecTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(RecTime);
      }
      if (DelTime != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DelTime);
      }
      if (Readed != false) {
        // A bool varint is always one byte, so only true adds a tag byte plus a value byte.
        size += 1 + 1;
      }
      if (Geted != false) {
        size += 1 + 1;
      }
      if (Extra.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Extra);
      }
      if (SenderId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SenderId);
      }
      if (attachment_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Attachment);
      }
      if (ReceiverId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(ReceiverId);
      }
      if (IsId != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IsId);
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Email other) {
      // A null source merges nothing and leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-default source values overwrite, so merging can never reset a field here to 0,
      // false or an empty string.
      if (other.Id != 0) {
        Id = other.Id;
      }
      if (other.Title.Length != 0) {
        Title = other.Title;
      }
      if (other.Content.Length != 0) {
        Content = other.Content;
      }
      if (other.RecTime != 0L) {
        RecTime = other.RecTime;
      }
      if (other.DelTime != 0L) {
        DelTime = other.DelTime;
      }
      if (other.Readed != false) {
        Readed = other.Readed;
      }
      if (other.Geted != false) {
        Geted = other.Geted;
      }
      if (other.Extra.Length != 0) {
        Extra = other.Extra;
      }
      if (other.SenderId != 0) {
        SenderId = other.SenderId;
      }
      // The attachment is merged field by field into the existing one, which is created empty if
      // missing, instead of being replaced by the source's object.
      if (other.attachment_ != null) {
        if (attachment_ == null) {
          attachment_ = new global::SelveNo.EmailAttachment();
        }
        Attachment.MergeFrom(other.Attachment);
      }
      if (other.ReceiverId != 0) {
        ReceiverId = other.ReceiverId;
      }
      if (other.IsId != 0) {
        IsId = other.IsId;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; each tag is the field
      // number shifted left three bits, ORed with the wire type, matching WriteTo.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unknown tags are skipped and not kept anywhere, so writing this message back out
            // drops them.
            input.SkipLastField();
            break;
          case 8: {
            // When a scalar field appears more than once on the wire, each occurrence overwrites
            // the last, so the final one wins.
            Id = input.ReadUInt32();
            break;
          }
          case 18: {
            Title = input.ReadString();
            break;
          }
          case 26: {
            Content = input.ReadString();
            break;
          }
          case 32: {
            RecTime = input.ReadInt64();
            break;
          }
          case 40: {
            DelTime = input.ReadInt64();
            break;
          }
          case 48: {
            Readed = input.ReadBool();
            break;
          }
          case 56: {
            Geted = input.ReadBool();
            break;
          }
          case 66: {
            Extra = input.ReadString();
            break;
          }
          case 72: {
            SenderId = input.ReadUInt32();
            break;
          }
          case 82: {
            // Repeated occurrences of field 10 merge into one attachment rather than each
            // replacing the previous one.
            if (attachment_ == null) {
              attachment_ = new global::SelveNo.EmailAttachment();
            }
            input.ReadMessage(attachment_);
            break;
          }
          case 88: {
            ReceiverId = input.ReadUInt32();
            break;
          }
          case 96: {
            IsId = input.ReadInt32();
            break;
          }
        }
      }
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Email message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static class Types {
      /// <summary>
      /// LeagueReward is the zero value, so it is the default for any field of this enum, and
      /// OriginalName keeps the schema names that JSON formatting uses.
      /// </summary>
      public enum EmailExtra {
        [pbr::OriginalName("league_reward")] LeagueReward = 0,
        [pbr::OriginalName("new_accounts")] NewAccounts = 1,
      }
    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
