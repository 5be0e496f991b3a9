/*
 * Records one file's expected and actual hashes and formats them as a fixed-width report row.
 */
namespace XWData
{
  public class ValidationResult
  {
    public string Filename { get; }
    public string ExpectedHash { get; }
    public string ActualHash { get; }
    public bool ValidatedOK { get; }
    public string Comment { get; }
    public ValidationResult(string fname, string expectedHash, string actualHash, string comment)
    {
      Filename = fname;
      ExpectedHash = expectedHash;
      ActualHash = actualHash;
      // Set once by a case-sensitive comparison, so "AB12" against "ab12" gives false.
      ValidatedOK = ActualHash == ExpectedHash;
      Comment = comment;
    }
    public override string ToString()
    {
      // PadRight never truncates, so a value longer than its column pushes the later columns to
      // the right.
      return Filename.PadRight(80)
        + ExpectedHash.PadRight(50)
        + ActualHash.PadRight(50)
        + ValidatedOK.ToString().PadRight(15)
        + Comment;
    }
  }
}
