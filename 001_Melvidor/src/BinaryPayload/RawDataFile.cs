namespace BinaryPayload
{
  using StringResources;

  /// <summary>
  /// File holding raw binary data as it is.
  /// </summary>
  public class RawDataFile : Chunks.IChunk
  {
    private byte[] _data;

    /// <summary>
    /// The chunk name comes from the string table, not from a literal in this class.
    /// </summary>
    public string Name { get { return StringTable.GetMessage(86404); } }

    public byte[] Data { get => _data; set => _data = value; }

    /// <summary>
    /// Creates the file with the given data.
    /// </summary>
    /// <param name="dataArray">Data array</param>
    public RawDataFile(byte[] dataArray)
    {
      Data = dataArray;
    }

    public byte[] ToBytes()
    {
      // Returns the stored array itself, so changes to it show up in the file's data.
      return Data;
    }

    /// <summary>
    /// Replaces the data of the file.
    /// </summary>
    /// <param name="dataParameter">Representing binary array</param>
    public void FromBytes(byte[] dataParameter)
    {
      // The given array is stored as it is and is not copied.
      Data = dataParameter;
    }

  }
}
