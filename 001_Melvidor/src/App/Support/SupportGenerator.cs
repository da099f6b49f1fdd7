/*
 * Decides which parts of a 3D model need supports. It hands the model's vertex and triangle arrays
 * to a repair session, runs the job, and reads back a mesh plus one value per triangle corner.
 * Each triangle's value is compared with two limits that depend on the triangle's tilt, giving
 * None, Mandatory or Obligatory. The triangle levels are then copied onto vertices. Progress from
 * the job passes through OnProgress, which drops repeated values and reports a cancellation
 * request back to the job. Run is meant to be called once per instance, because it closes the
 * session.
 */
using Melvidor.Data;
using System.Threading;
using System;


namespace App.Support
{
    /// <summary>
    /// Wykrywanie miejsc wymagających podpór
    /// </summary>
    public partial class SupportGenerator
        {

        /// <summary>
        /// Starts at -1 so the first report, even 0, is always forwarded.
        /// </summary>
        int lastProgress = -1;
        readonly Model3 inputModel;
        readonly Action<int> progressCallback;
        readonly MeshRepairSession repairSession;
        /// <summary>
        /// The three angles set the limits in Run: defaultMaxAngle applies to a level triangle, and
        /// allowedDownAngle, plus allowedUpAngle for the Mandatory limit, applies to a vertical
        /// one.
        /// </summary>
        readonly float allowedDownAngle;
        readonly float defaultMaxAngle;
        readonly float allowedUpAngle;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="model">Model do sprawdzenia</param>
        /// <param name="reportProgress">Zgłaszanie postępu</param>
        public SupportGenerator(Model3 model, Action<int> reportProgress, CancellationTokenSource token, MeshRepairFactory calcFramework, float angleAllowedDown, float angleDefaultMax, float angleAllowedUp) {
            inputModel = model;
            progressCallback = reportProgress;
            cancellationSource = token;
            // One session per generator; Run calls Close on it before every return.
            repairSession = calcFramework.wtRUU0Cpqmf(false);
            allowedDownAngle = angleAllowedDown;
            defaultMaxAngle = angleDefaultMax;
            allowedUpAngle = angleAllowedUp;
        }

        /// <summary>
        /// Uruchamia selekcję
        /// </summary>
        /// <returns>Wynik selekcji</returns>
        public SupportSelectionResult Run()
        {
            var vertices = Point3.VerticesToArray(inputModel.Vertices);
            var triangles = TriangleIndices.IndicesToArray(inputModel.Triangles);
            // Cancellation is checked between the long steps, and every early exit calls
            // Close first.
            if (cancellationSource.IsCancellationRequested) {
                repairSession.Close();
                return CreateFailedResult(SupportSelectionStatus.Cancelled);
            }
            var job = repairSession.CreateJob(vertices, triangles, inputModel.Triangles.Count);
            job.spc6Bniw3lg(null, false);
            job.uY66BSyLwjl(null);
            if (cancellationSource.IsCancellationRequested) {
                repairSession.Close();
                return CreateFailedResult(SupportSelectionStatus.Cancelled);
            }
            var progressHandler = new ProgressHandler(OnProgress);
            ulong resultId;
            try {
                // Any exception from the job closes the session and becomes an Error result
                // instead of propagating.
                resultId = job.Run(progressHandler);
            }
            catch (Exception) {
                repairSession.Close();
                return CreateFailedResult(SupportSelectionStatus.Error);
            }
            if (cancellationSource.IsCancellationRequested) {
                repairSession.Close();
                return CreateFailedResult(SupportSelectionStatus.Cancelled);
            }
            var meshData = repairSession.GetResult(resultId);
            repairSession.Close();
            // The result model is built only from the session's output, so its vertex and triangle
            // counts can differ from the input model.
            var repairedModel = new Model3(){Vertices = Melvidor.Data.Point3.VerticesFromArray(meshData.GetVertices()), Triangles = Melvidor.Data.TriangleIndices.IndicesFromArray(meshData.GetTriangles())};
            // One entry per triangle corner; the loop steps by three, i / 3 selects the triangle,
            // and only the first corner's value is tested.
            var triangleSupport = new SupportLevel[meshData.FXl6BbLRxaC().Length];
            for (var i = 0; i < triangleSupport.Length; i += 3)
            {
                var v1 = repairedModel.Vertices[repairedModel.Triangles[i / 3].V1];
                var v2 = repairedModel.Vertices[repairedModel.Triangles[i / 3].V2];
                var v3 = repairedModel.Vertices[repairedModel.Triangles[i / 3].V3];
                // Angle between the reversed normal and up, rounded to whole degrees; folding
                // values above 90 keeps it in 0..90, so downward and upward faces with the same
                // tilt are treated alike.
                var angle = (int)Math.Round((Melvidor.Data.Point3.TriangleNormal(v1, v2, v3) * (-1.0)).AngleDegree(Point3.Up));
                if (angle > 90) {
                    angle = 180 - angle;
                }
                // Both limits move linearly from defaultMaxAngle at 0 degrees toward their value
                // at 90; e.g. down 30, default 60, up 20 and angle 45 gives obligatory 45 and
                // mandatory 55.
                var obligatoryLimit = angle * ((allowedDownAngle - defaultMaxAngle)/90) + defaultMaxAngle;
                var mandatoryLimit = angle * ((allowedDownAngle + allowedUpAngle - defaultMaxAngle)/90) + defaultMaxAngle;
                // A value at or below 0.0001 is None; with the limits above, a value of 50 is
                // below 55 but not below 45, so that triangle becomes Mandatory, and 40 would
                // become Obligatory.
                if ((meshData.FXl6BbLRxaC()[i] > 0.0001) && 
                    (meshData.FXl6BbLRxaC()[i] < mandatoryLimit)) {
                    if ((meshData.FXl6BbLRxaC()[i] > 0.0001) && 
                        (meshData.FXl6BbLRxaC()[i] < obligatoryLimit)) {
                        triangleSupport[i] = SupportLevel.Obligatory;
                        triangleSupport[i+1] = SupportLevel.Obligatory;
                        triangleSupport[i+2] = SupportLevel.Obligatory;
                    }
                    else {
                        triangleSupport[i] = SupportLevel.Mandatory;
                        triangleSupport[i+1] = SupportLevel.Mandatory;
                        triangleSupport[i+2] = SupportLevel.Mandatory;
                    }
                }
                else {
                    triangleSupport[i] = SupportLevel.None;
                    triangleSupport[i+1] = SupportLevel.None;
                    triangleSupport[i+2] = SupportLevel.None;
                }
            }
            var vertexSupport = new SupportLevel[repairedModel.Vertices.Count];
            for (var j = 0; j < vertexSupport.Length; j++)
            {
                vertexSupport[j] = SupportLevel.None;
            }
            // Each corner maps to its vertex through the result's index array, and a vertex keeps
            // the first non-None level it receives; later triangles cannot change it.
            for (var k = 0; k < triangleSupport.Length; k++)
            {
                if (vertexSupport[meshData.GetTriangles()[k]] == SupportLevel.None)
                    vertexSupport[meshData.GetTriangles()[k]] = triangleSupport[k];
            }
            var result = new SupportSelectionResult();
            // Only the success path fills Model and VertexSupports; failed results carry just the
            // status.
            result.JKvcXlgZsy = SupportSelectionStatus.Ok;
            result.Model = repairedModel;
            result.VertexSupports = vertexSupport;
            return result;
        }

        /// <summary>
        /// Returns false once cancellation has been requested, so the job's progress callback sees
        /// the request.
        /// </summary>
        private bool OnProgress(int progress)
        {
            ReportProgress(progress);
            return !cancellationSource.IsCancellationRequested;
        }
        private void ReportProgress(int newProgress)
        {
            // Repeated values are skipped, so the callback only sees changes.
            if (newProgress == lastProgress) return;
            lastProgress = newProgress;
            progressCallback(newProgress);
        }

        /// <summary>
        /// Wartość zwrotna w przypadku anulowania lub błędu wykonania
        /// </summary>
        /// <param name="status">Rodzaj błędu</param>
        /// <returns>Wynik z informacją o błędzie</returns>
        private SupportSelectionResult CreateFailedResult(SupportSelectionStatus status)
        {
            var result = new SupportSelectionResult();
            result.JKvcXlgZsy = status;
            return result;
        }
    }
}
