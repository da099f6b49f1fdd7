/*
 * Runs thin-wall detection on the tab's final model and sends the outcome to the browser-side 3D
 * view. The public DetectThinWalls packs its arguments into an object array and hands them to
 * Start together with the private handler. The handler unpacks them by position, builds a
 * ThinWallAnalyzer bound to the tab's cancellation token for this task, and branches on the result
 * code. On success ShowThinWalls computes cell percentages, streams the mesh and cell flags to
 * JavaScript in chunks unless an estimated size is too large, and then sends the statistics call.
 * StopDetectThinWalls stops the same archived task, and the analyzer sees the stop through its
 * token.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using Melvidor.Data;
using Melvidor.Threading.Enums;

namespace Melvidor.Shared.Abstracts.View.Services.Project
{
    /// <summary>
    /// Base class for services related to project analysis
    /// </summary>
    public abstract class BaseProjectAnalysisService: BaseService
    {
        /// <summary>
        /// Base constructor
        /// </summary>
        /// <param name="jsProxyAsync">Asynchronous javascript proxy</param>
        /// <param name="serviceProvider">Service provider</param>
        protected BaseProjectAnalysisService(WebBridge.IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(jsProxyAsync, serviceProvider) { }

        /// <summary>
        /// Detect thin walls
        /// </summary>
        /// <param name="sender">Sender of event</param>
        /// <param name="dw">Event data</param>
        private void DetectThinWalls(object sender, DoWorkEventArgs dw)
        {
            // Indexes 0, 1 and 2 must match the order in which the public DetectThinWalls fills
            // its array; changing only one side makes these casts fail.
            bool isCompleted = (bool)((object[])dw.Argument)[0];
            float xyThreshold = (float)((object[])dw.Argument)[1];
            float layerHeight = (float)((object[])dw.Argument)[2];

            ReportProgress("ANALYZING", 101, "", "", "", "");

            Model3 model = GetFinalModel();

            ReportProgress("ANALYZING", 101, "", "", "", "");

            // The token comes from the tab archive entry for this task, so StopDetectThinWalls can
            // end the analysis; progress is reported through DetectThinWallsProgress.
            ThinWallAnalyzer thinWalls = new ThinWallAnalyzer(model, DetectThinWallsProgress, TabState.GetArchive().GetTokenSource(SolviTecTasks.DetectThinWalls).Token, ApplicationState.GetSerialNumber(), xyThreshold, layerHeight, TabState.Configuration.NozzleOffsetHole);

            ThinWallResult result = thinWalls.DoDetectThinWalls();

            if (result.returnValue == ResultCode.ServiceStateReturnValue.SERVICESTATE_RETURNVALUE_NONE)
            {
                ShowThinWalls(result);

                // When the tab was not in a completed state, showing the highlights marks the tab
                // as cancelled and its title as edited.
                if (!isCompleted)
                {
                    TabState.SetIsCancelled(true);
                    JsProxyAsync.SetTabTitleEdited(true);
                }

                ReportProgress(string.Empty, -1, "", "", "", "");
                ShowMessageBox(MessageId.THIN_WALL_SHOWED, null, "", true);
            }
            else
            {
                ReportProgress(string.Empty, -1, "", "", "", "");

                // A cancel warning that was not requested through StopDetectThinWalls is reported
                // as a mesh problem; a stop the user asked for ends without a message.
                if (result.returnValue == ResultCode.ServiceStateReturnValue.SERVICESTATE_RETURNVALUE_WARNING_CANCELED && !TabState.GetArchive().IsCancelled(SolviTecTasks.DetectThinWalls))
                {
                    ShowMessageBox(MessageId.INCORRECT_MESH_FIX, null, "", false);
                }
            }
        }
        /// <summary>
        /// Detect thin walls
        /// </summary>
        /// <param name="isCompleted">Current state of tab</param>
        /// <param name="xyThreshold">XY threshold</param>
        /// <param name="layerHeight">Layer height</param>
        public void DetectThinWalls(bool isCompleted, float xyThreshold, float layerHeight)
        {
            // The element order here is the contract the handler reads back.
            object[] args = new object[] { isCompleted, xyThreshold, layerHeight };
            Start(DetectThinWalls, args);
        }
        /// <summary>
        /// Detect thin walls progress
        /// </summary>
        /// <param name="progress">Progress</param>
        private void DetectThinWallsProgress(int progress) => ReportProgress("ANALYZING", progress, "STOP", "DETECT_THIN_WALL", "", Translate("STOP_TEXT"));
        /// <summary>
        /// Show thin walls
        /// </summary>
        /// <param name="thinWalls">Thin walls detection result</param>
        private void ShowThinWalls(ThinWallResult thinWalls)
        {
            ReportProgress("DRAW_HIGHLIGHTS", 101, "", "", "", "");

            // Rough payload estimate: one unit per cell, 15 per triangle and 30 per vertex. For
            // example, 1,000 cells, 2,000 triangles and 1,000 vertices give 1,000 + 30,000 +
            // 30,000 = 61,000.
            long size = thinWalls.corrects.Length + thinWalls.mesh.Triangles.Count * 3 * 5 + thinWalls.mesh.Vertices.Count * 3 * 10;

            // Each percentage is a share of all cells, rounded to two places; 200
            // SMALLER_THAN_SPECIFIED cells out of 1,000 give 20. An empty corrects array makes
            // each division 0/0.0, which yields NaN.
            double smaller5mm = Math.Round(thinWalls.corrects.Count(x => x == WallCell.SMALLER_THAN_SPECIFIED) / (double)thinWalls.corrects.Length * 100, 2);
            double equal5mm = Math.Round(thinWalls.corrects.Count(x => x == WallCell.SPECIFIED) / (double)thinWalls.corrects.Length * 100, 2);
            double other = Math.Round(thinWalls.corrects.Count(x => x == WallCell.OTHER) / (double)thinWalls.corrects.Length * 100, 2);

            // Above int.MaxValue >> 1, which is 1,073,741,823, the mesh is not sent and only a
            // warning with the below-threshold share appears; the statistics call below runs in
            // both branches.
            if (size > int.MaxValue >> 1)
            {
                ShowMessageBox(MessageId.THIN_WALL_SIZE_WARNING, null, string.Format(Translate("EDIT_THIN_WALL_SIZE_WARNING"), smaller5mm) ?? "", false);
            }
            else
            {
                PrepareThinWallsModel(thinWalls);
            }

            // Builds one script call that carries the three percentages and the model-edges view
            // option converted to an integer, closed by the parenthesis and semicolon appended
            // last.
            StringBuilder builder = JsProxyAsync.StartAngularString($"this.Model3D.PrepareThinWalls", "EDIT_THIN_WALL_COMPLITE_STATSTICS");
            builder.Append(smaller5mm);
            builder.Append(", ");
            builder.Append(equal5mm);
            builder.Append(", ");
            builder.Append(other);

            builder.Append(", ");
            builder.Append(Convert.ToInt32(ApplicationState.AppSettings.ViewOptions.ModelEdges));

            builder.Append(");");
            JsProxyAsync.InvokeJs(builder.ToString());
            builder.Clear();
        }

        private void PrepareThinWallsModel(ThinWallResult thinWalls)
        {
            // Vertices, faces and cell flags go out as three separate streams in that order, each
            // split into chunks of 1024 << 10 = 1,048,576 items; i numbers the chunks within a
            // stream and is reset to 0 for the next stream.
            int i = 0;
            List<Point3> vertices = new List<Point3>();
            foreach (Point3 vertex in thinWalls.mesh.Vertices)
            {
                if (vertices.Count < 1024 << 10)
                {
                    vertices.Add(vertex);
                }
                else
                {
                    // A full chunk is flushed before the current vertex is added, so 2,500,000
                    // vertices go out as chunks 0 and 1 of 1,048,576 each and chunk 2 of 402,848.
                    // InvokeJsSync is called once per chunk, one chunk after another.
                    JsProxyAsync.InvokeJsSync(PreparePartialString(i++, vertices, Point3.VerticesToString, $"this.Model3D.CreateThinWalls", $"this.Model3D.AddThinMeshVertices", ""));
                    vertices.Clear();
                    vertices.Add(vertex);
                }
            }

            // Sends the remainder; an empty vertex collection produces no vertex call at all.
            if (vertices.Count > 0)
            {
                JsProxyAsync.InvokeJsSync(PreparePartialString(i++, vertices, Point3.VerticesToString, $"this.Model3D.CreateThinWalls", $"this.Model3D.AddThinMeshVertices", ""));
            }
            vertices.Clear();

            i = 0;
            List<TriangleIndices> faces = new List<TriangleIndices>();
            foreach (TriangleIndices face in thinWalls.mesh.Triangles)
            {
                if (faces.Count < 1024 << 10)
                {
                    faces.Add(face);
                }
                else
                {
                    JsProxyAsync.InvokeJsSync(PreparePartialString(i++, faces, TriangleIndices.IndicesToString, $"this.Model3D.CreateThinWalls", $"this.Model3D.AddThinMeshFaces", ""));
                    faces.Clear();
                    faces.Add(face);
                }
            }

            if (faces.Count > 0)
            {
                JsProxyAsync.InvokeJsSync(PreparePartialString(i++, faces, TriangleIndices.IndicesToString, $"this.Model3D.CreateThinWalls", $"this.Model3D.AddThinMeshFaces", ""));
            }
            faces.Clear();

            i = 0;
            List<WallCell> corrects = new List<WallCell>();
            foreach (WallCell correct in thinWalls.corrects)
            {
                if (corrects.Count < 1024 << 10)
                {
                    corrects.Add(correct);
                }
                else
                {
                    JsProxyAsync.InvokeJsSync(PreparePartialString(i++, corrects, CorrectsToString, $"this.Model3D.CreateThinWalls", $"this.Model3D.AddThinMeshOutlines", ""));
                    corrects.Clear();
                    corrects.Add(correct);
                }
            }

            if (corrects.Count > 0)
            {
                JsProxyAsync.InvokeJsSync(PreparePartialString(i++, corrects, CorrectsToString, $"this.Model3D.CreateThinWalls", $"this.Model3D.AddThinMeshOutlines", ""));
            }
            corrects.Clear();
        }

        /// <summary>
        /// Writes the byte value of each cell, separated by commas, inside square brackets.
        /// Removing the last character drops the trailing comma; this holds because
        /// PrepareThinWallsModel only passes non-empty chunks.
        /// </summary>
        private void CorrectsToString(IEnumerable<WallCell> corrects, StringBuilder builder)
        {
            builder.Append('[');
            foreach (WallCell correct in corrects)
            {
                builder.Append(Convert.ToByte(correct));
                builder.Append(',');
            }
            builder.Remove(builder.Length - 1, 1);
            builder.Append(']');
        }

        /// <summary>
        /// Stop thin wall detection
        /// </summary>
        public void StopDetectThinWalls() => TabState.GetArchive().Stop(SolviTecTasks.DetectThinWalls);
    }
}
