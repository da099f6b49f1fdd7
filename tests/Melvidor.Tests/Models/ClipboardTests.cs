using System.Collections.Generic;
using System.Linq;
using Clipboard;
using Melvidor.Data;
using Xunit;

namespace Melvidor.Tests.Models
{
    public class ClipboardTests
    {
        [Fact]
        public void CopiedModelsStayAsCopiedAndPasteAsNewModels()
        {
            // As the model service copies (deep copies, same name) and pastes (a shallow copy of
            // each clipboard model, placed anew).
            var clipboard = new ClipboardHost();
            object seen = null;
            // Records the data handed to the handler. Checked below to be the clipboard's own
            // object.
            clipboard.AddClipboardChanged((data, _) => seen = data);
            var cube = TestMeshes.Cube(10);
            cube.Move = new Point3(1, 2, 3);

            clipboard.CopyToClipboard(new List<Model3> { cube }.Select(m => m.DeepCopy(false)).ToList());
            // Changes made after the copy, which the deep copy must not see.
            cube.Vertices[0].X = 99;
            cube.Move.X = 50;
            var pasted = ((List<Model3>)clipboard.GetClipboardData()).Select(m => m.ShallowCopy()).ToList();

            Assert.Same(clipboard.GetClipboardData(), seen);
            var copy = Assert.Single(pasted);
            Assert.NotEqual(cube.Id, copy.Id);
            // 0 and 1 are the values from before the change.
            Assert.Equal(0, copy.Vertices[0].X);
            Assert.Equal(1, copy.Move.X);
            // A cube's 6 faces as 12 triangles.
            Assert.Equal(12, copy.Triangles.Count);
        }
    }
}
