/*
 * Counts the text elements in the current drawing and how many of them are selected, then shows
 * both counts in a message box.
 */
using SelleVik.Oblero;
using SelleVik.Geometry;
using SelleVik.Extensions;
using System.Windows.Forms;
using SelleVik.Oblero.Drawing.Elements;

namespace Sample {
  public class MyExtension : IExtension {
    public void Execute(IContext context) {
      var totalTexts = 0;
      var selectedTexts = 0;
      foreach (var element in context.Drawing.Elements) {
        if (element is IText) {
          totalTexts++;
          // This check runs only for text elements, so selectedTexts never exceeds totalTexts.
          if (element.Selected) {
            selectedTexts++;
          }
        }
      }
      MessageBox.Show(string.Format("{0} text elements, {1} are selected.", totalTexts, selectedTexts));
    }
  }
}
