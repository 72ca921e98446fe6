/*
 * Holds one visibility flag; the parameterless constructor leaves it false.
 */
namespace RalvaRio.Core.Models
{
  public class ViewVisibility
  {
    public bool IsVisible { get; set; }

    public ViewVisibility() { }

    public ViewVisibility(bool visible)
    {
      IsVisible = visible;
    }
  }
}
