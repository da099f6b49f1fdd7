/*
 * Holds an Id and a Name as two settable strings; neither is validated, and both start null.
 */
namespace Models
{
  public class NamedEntity
  {
    private string id;
    private string name;
    public string Id { get
    {
      return id;
    }
    set
    {
      id = value;
    } }
    public string Name { get
    {
      return name;
    }
    set
    {
      name = value;
    } }
  }
}
