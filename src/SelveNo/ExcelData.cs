/*
 * Builds a three-level grid of strings as protobuf messages: an ExcelDataSet holds ExcelDataTable
 * messages, each table holds ExcelDataRow messages, and each row holds cell strings. Each class
 * stores its only field as field number 1 in a RepeatedField. That field is written and read
 * through a static FieldCodec for wire tag 10. The set's codec uses the table parser and the
 * table's codec uses the row parser, so parsing a set decodes the whole tree in one pass.
 * Equality, hashing, cloning, sizing and merging all reduce to that one list.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace SelveNo {
#region Messages
/// <summary>
/// Top level of the grid; every member below reads or writes the single tables_ list.
/// </summary>
public sealed class ExcelDataSet : pb::IMessage<ExcelDataSet> {
  /// <summary>
  /// One shared parser per type; the lambda creates a fresh, empty ExcelDataSet for each parse, so
  /// parsed messages never share a list.
  /// </summary>
  private static readonly pb::MessageParser<ExcelDataSet> _parser = new pb::MessageParser<ExcelDataSet>(() => new ExcelDataSet());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ExcelDataSet() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ExcelDataSet(ExcelDataSet other) : this() {
    // Clones the list instead of sharing it, so adding or removing tables on the copy leaves the
    // source unchanged.
    tables_ = other.tables_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ExcelDataSet> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index into the message types registered in GameReflection; it must match this message's
    // position there, and the table and row classes use the next two indices.
    get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[86]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ExcelDataSet Clone() {
    return new ExcelDataSet(this);
  }

  /// <summary>Field number for the "tables" field.</summary>
  public const int TablesFieldNumber = 1;
  /// <summary>
  /// Tag 10 is field 1 with wire type 2, (1 &lt;&lt; 3) | 2, so each table is written as its own
  /// length-delimited record preceded by that tag.
  /// </summary>
  private static readonly pb::FieldCodec<global::SelveNo.ExcelDataTable> _repeated_tables_codec
      = pb::FieldCodec.ForMessage(10, global::SelveNo.ExcelDataTable.Parser);
  /// <summary>
  /// Readonly and created up front, so Tables is never null; callers change its contents through
  /// the returned list rather than replacing it.
  /// </summary>
  private readonly pbc::RepeatedField<global::SelveNo.ExcelDataTable> tables_ = new pbc::RepeatedField<global::SelveNo.ExcelDataTable>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::SelveNo.ExcelDataTable> Tables {
    get { return tables_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as ExcelDataSet);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(ExcelDataSet other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // RepeatedField equality compares element by element in order, so two sets holding the same
    // tables in a different order are unequal.
    if(!tables_.Equals(other.tables_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // The hash depends only on tables_, as Equals does, so equal sets always hash alike.
    hash ^= tables_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    // An empty list writes no bytes, so an empty set encodes to zero length.
    tables_.WriteTo(output, _repeated_tables_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    // Uses the same codec as WriteTo, so the count matches the bytes written; one table of 5
    // encoded bytes gives 1 tag byte + 1 length byte + 5 = 7.
    size += tables_.CalculateSize(_repeated_tables_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(ExcelDataSet other) {
    if (other == null) {
      return;
    }
    // Appends rather than replaces: merging a set of two tables into one of three leaves five.
    tables_.Add(other.tables_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unknown fields are skipped rather than rejected, so input carrying extra fields still
          // parses.
          input.SkipLastField();
          break;
        case 10: {
          tables_.AddEntriesFrom(input, _repeated_tables_codec);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Middle level of the grid, laid out like ExcelDataSet but holding ExcelDataRow messages.
/// </summary>
public sealed class ExcelDataTable : pb::IMessage<ExcelDataTable> {
  private static readonly pb::MessageParser<ExcelDataTable> _parser = new pb::MessageParser<ExcelDataTable>(() => new ExcelDataTable());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ExcelDataTable() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ExcelDataTable(ExcelDataTable other) : this() {
    rows_ = other.rows_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ExcelDataTable> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[87]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ExcelDataTable Clone() {
    return new ExcelDataTable(this);
  }

  /// <summary>Field number for the "rows" field.</summary>
  public const int RowsFieldNumber = 1;
  /// <summary>
  /// Each row is nested as a length-delimited message under tag 10 and decoded with
  /// ExcelDataRow.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::SelveNo.ExcelDataRow> _repeated_rows_codec
      = pb::FieldCodec.ForMessage(10, global::SelveNo.ExcelDataRow.Parser);
  private readonly pbc::RepeatedField<global::SelveNo.ExcelDataRow> rows_ = new pbc::RepeatedField<global::SelveNo.ExcelDataRow>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<global::SelveNo.ExcelDataRow> Rows {
    get { return rows_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as ExcelDataTable);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(ExcelDataTable other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Row order matters here as well; equal rows in a different order make the tables unequal.
    if(!rows_.Equals(other.rows_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= rows_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    rows_.WriteTo(output, _repeated_rows_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    size += rows_.CalculateSize(_repeated_rows_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(ExcelDataTable other) {
    if (other == null) {
      return;
    }
    // Rows from other are added after the existing ones; nothing is deduplicated.
    rows_.Add(other.rows_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // Each tag 10 occurrence yields one row, so rows spread through the stream still end up
          // in one list in arrival order.
          rows_.AddEntriesFrom(input, _repeated_rows_codec);
          break;
        }
      }
    }
  }

}

/// <summary>
/// Leaf level: one row as an ordered list of cell strings.
/// </summary>
public sealed class ExcelDataRow : pb::IMessage<ExcelDataRow> {
  private static readonly pb::MessageParser<ExcelDataRow> _parser = new pb::MessageParser<ExcelDataRow>(() => new ExcelDataRow());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ExcelDataRow() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ExcelDataRow(ExcelDataRow other) : this() {
    // Strings are immutable, so cloning the list is enough to make the copy independent.
    cells_ = other.cells_.Clone();
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<ExcelDataRow> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    get { return global::SelveNo.GameReflection.Descriptor.MessageTypes[88]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public ExcelDataRow Clone() {
    return new ExcelDataRow(this);
  }

  /// <summary>Field number for the "cells" field.</summary>
  public const int CellsFieldNumber = 1;
  /// <summary>
  /// Cells also use tag 10 and are written as length-prefixed UTF-8; a cell "ab" takes 1 tag byte,
  /// 1 length byte and 2 data bytes. An empty string is still written as its own element, so the
  /// number and order of cells survive a round trip.
  /// </summary>
  private static readonly pb::FieldCodec<string> _repeated_cells_codec
      = pb::FieldCodec.ForString(10);
  private readonly pbc::RepeatedField<string> cells_ = new pbc::RepeatedField<string>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public pbc::RepeatedField<string> Cells {
    get { return cells_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as ExcelDataRow);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(ExcelDataRow other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Same ordering rule as the parent levels: cells are compared position by position.
    if(!cells_.Equals(other.cells_)) return false;
    return true;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    hash ^= cells_.GetHashCode();
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    cells_.WriteTo(output, _repeated_cells_codec);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    size += cells_.CalculateSize(_repeated_cells_codec);
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(ExcelDataRow other) {
    if (other == null) {
      return;
    }
    // Cells of other are appended after the existing ones, lengthening the row.
    cells_.Add(other.cells_);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          input.SkipLastField();
          break;
        case 10: {
          // AddEntriesFrom reads one string for each tag 10 it meets.
          cells_.AddEntriesFrom(input, _repeated_cells_codec);
          break;
        }
      }
    }
  }

}

#endregion
}

#endregion Designer generated code
