/*
 * Backs the print-settings page through a JavaScript bridge: each public method reads or changes
 * the shared TabState (mainly TabState.Settings, HollowHoles and HeightAreas) and either returns a
 * JSON string or sends JavaScript calls to the page. The material selectors form a chain:
 * GetMaterials stores MaterialGroup, GetNozzleDiameters stores PrintingProfile,
 * GetLayerThicknesses stores NozzleDiameter, GetQualities stores LayerThickness, GetInfills stores
 * Quality and GetRefreshableParams stores Infill, and each stores its choice before it serializes
 * the next collection from Settings. Height areas are kept sorted by LayerZThreshold. Every change
 * to them that can alter thicknesses rebuilds ResinLayerThicknessesDisplayTime and then resends
 * the whole list with LoadHeightAreas. Hollow holes are built as cylinder meshes and streamed to
 * the viewer as vertex and index buffers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meshing.Primitives;
using Newtonsoft.Json;
using PrinterCapabilities;
using PrintSettingsStorage;
using WebBridge;
using Melvidor.Configuration;
using Melvidor.Data;
using Melvidor.Printers.Enums;
using Melvidor.Printers.JsonSerializationClasses;
using Melvidor.Shared.Helpers;

namespace Melvidor.Shared.Abstracts.View.Services.Project
{
    /// <summary>
    /// Has no state of its own: everything goes through TabState and ApplicationState, and page
    /// calls go through JsProxyAsync, all passed to or held by BaseService.
    /// </summary>
    public abstract class BasePrintSettingsService : BaseService
    {
        protected BasePrintSettingsService(IWebBridge jsProxyAsync, IServiceProvider serviceProvider) : base(
            jsProxyAsync, serviceProvider)
        {
        }

        /// <summary>
        /// Empties the hollow holes, height areas and resin display times. The null-conditional on
        /// the last list leaves a null display-time list as null instead of throwing.
        /// </summary>
        public void ClearSettings()
        {
            TabState.HollowHoles.Clear();
            TabState.HeightAreas.Clear();
            TabState.Settings.ResinLayerThicknessesDisplayTime?.Clear();
        }

        public object GetPrintSettings()
        {
            // An Angle of 100 is matched with a 0.001 tolerance because it is a float. This
            // changes the live settings and not just the output, so afterwards AutomaticSupport
            // stays off and Angle holds SB_DefaultAngle.
            if (Math.Abs(TabState.Settings.Angle - 100f) < 0.001)
            {
                TabState.Settings.AutomaticSupport = false;
                TabState.Settings.Angle = TabState.Settings.Configuration.SB_DefaultAngle;
            }

            // The returned object is a JSON string built from the manager's JSON model, not the
            // settings object itself.
            return JsonConvert.SerializeObject(PrintSettingsManager.ToPrintSettingsJson(TabState.Settings));
        }

        public void SetPrintSettings(string settings)
        {
            // The null-forgiving operators only silence nullability warnings. A null result from
            // deserialization is still handed to ApplyJsonSettings.
            var deserializedSettings = JsonConvert.DeserializeObject<PrintSettingsToJson>(settings);
            // The manager is bound to the live TabState.Settings, so ApplyJsonSettings writes
            // straight into the tab's settings.
            var jsonRepository = new PrintSettingsManager(TabState.Settings, ApplicationState.AppDataPath);
            jsonRepository!.ApplyJsonSettings(deserializedSettings!);
            // This runs after the JSON is applied so that SolubleSupportEnabled sees the new
            // values. Printers that do not implement ISwitchable are left as they are.
            if (TabState.Printer is ISwitchable solubleDualExtruderPrinter)
                solubleDualExtruderPrinter.SetEnabled(TabState.Settings.SolubleSupportEnabled());
            // Saving comes last, so the stored copy includes both the applied JSON and the printer
            // switch state.
            jsonRepository.SaveSettings(TabState.GetAppEnvironment().GetLanguage(), TabState.Printer, null);
        }

        public object GetMaterialGroups()
        {
            return JsonConvert.SerializeObject(TabState.Settings.MaterialGroups);
        }

        public object GetMaterials(string materialGroup)
        {
            // Stores the group matched by Id. An unknown Id stores null, and the resin branch
            // below then dereferences MaterialGroup.Name.
            TabState.Settings.MaterialGroup = TabState.Settings.MaterialGroups.FirstOrDefault(m => m.Id == materialGroup);
            if (TabState.Printer.IsResin)
            {
                {
                    // Non-custom resin printers get upper-cased names with the group name and a
                    // space removed. The Replace is case-sensitive and runs after ToUpper, so with
                    // group "ABC" the name "abc red" becomes "RED", but with group "Abc" it stays
                    // "ABC RED".
                    if (TabState.Printer.GetPrinterModel() != PrinterModel.CustomResin)
                        return JsonConvert.SerializeObject(
                            TabState.Settings.PrintingProfiles
                                .Select(pp => new { Id = pp.Id, Name = pp.Name.ToUpper().Replace(TabState.Settings.MaterialGroup.Name + " ", "") })
                                .GroupBy(m => m.Id)
                                .Select(x => x.First()));
                    // Custom resin printers keep the raw names. In every branch, GroupBy then
                    // First keeps only the first profile for each Id, in source order.
                    return JsonConvert.SerializeObject(
                            TabState.Settings.PrintingProfiles
                                .Select(pp => new { Id=pp.Id, Name = pp.Name})
                                .GroupBy(m => m.Id)
                                .Select(x => x.First()));
                }
            }
            // For other printers, Id and Name are cut at the first underscore, so "12_3" and
            // "12_7" both become "12" and only the first of them is kept. A null SupportId is sent
            // as an empty string.
            return JsonConvert.SerializeObject(
                TabState.Settings.PrintingProfiles.Select(pp => new
                    {
                        Id = pp.Id.Split('_')[0],
                        Name = pp.Name.Split('_')[0],
                        SupportId = pp.SupportId ?? "",
                        IsMetal = pp.IsMetal
                    })
                    .GroupBy(m => m.Id)
                    .Select(x => x.First()));
        }

        public object GetNozzleDiameters(string material, string support)
        {
            // With no support given, picks the first profile whose Id prefix before '_' equals
            // material. With support given, it searches Printer.Elements instead and also requires
            // SupportId to match. Either way the result is null if nothing matches.
            TabState.Settings.PrintingProfile = string.IsNullOrEmpty(support)
                ? TabState.Settings.PrintingProfiles.FirstOrDefault(p => p.Id.Split('_')[0] == material)
                : TabState.Settings.Printer.Elements.FirstOrDefault(p =>
                    p.Id.Split('_')[0] == material && p.SupportId == support);
            // If the BaseResources.LowAdhesion text occurs anywhere in a name, ignoring case, the
            // name is cut at its first occurrence and trailing spaces are trimmed. So "X "
            // followed by that text is sent as "X". Ids are left unchanged.
            return JsonConvert.SerializeObject(TabState.Settings.NozzleDiameters.Select(nd => new
            {
                Id = nd.Id,
                Name = nd.Name.IndexOf(BaseResources.LowAdhesion, StringComparison.OrdinalIgnoreCase) == -1
                    ? nd.Name
                    : nd.Name.Substring(0, nd.Name.IndexOf(BaseResources.LowAdhesion, StringComparison.OrdinalIgnoreCase))
                        .TrimEnd()
            }));
        }

        public object GetLayerThicknesses(string nozzleDiameter)
        {
            // An unknown Id stores null here, unlike GetQualities, which falls back to the first
            // entry. The same LowAdhesion trimming is then applied to the layer-thickness names.
            TabState.Settings.NozzleDiameter =
                TabState.Settings.NozzleDiameters.FirstOrDefault(nd => nd.Id == nozzleDiameter);
            return JsonConvert.SerializeObject(TabState.Settings.LayerThicknesses.Select(lt => new
            {
                Id = lt.Id,
                Name = lt.Name.IndexOf(BaseResources.LowAdhesion, StringComparison.OrdinalIgnoreCase) == -1
                    ? lt.Name
                    : lt.Name.Substring(0, lt.Name.IndexOf(BaseResources.LowAdhesion, StringComparison.OrdinalIgnoreCase))
                        .TrimEnd()
            }));
        }

        public object GetQualities(string layerThickness)
        {
            // An unknown or null Id falls back to the first layer thickness. The stored value is
            // null only when the list is empty.
            TabState.Settings.LayerThickness = TabState.Settings.LayerThicknesses.FirstOrDefault(l => l.Id == layerThickness) ??
                                               TabState.Settings.LayerThicknesses.FirstOrDefault();
            var ret = TabState.Settings.Qualities.Select(q => new
            {
                Id = q.Id,
                Name = q.Name,
            });
            return JsonConvert.SerializeObject(ret);
        }

        public object GetInfills(string quality)
        {
            // Quality is matched by Name, not Id, even though the list sent by GetQualities
            // includes both. Callers must pass back the Name.
            TabState.Settings.Quality = TabState.Settings.Qualities.FirstOrDefault(q => q.Name == quality);
            var ret = TabState.Settings.Infills.Select(i => new
            {
                Id = i.Id,
                Name = i.Name,
            });
            return JsonConvert.SerializeObject(ret);
        }

        public object GetRefreshableParams(string infill)
        {
            // A RefreshParamsMode of 2 returns null and changes nothing. A value of 1 includes the
            // contour offsets in the payload. Any other value sends them as JSON null.
            var refreshParamsModeOption = TabState.GetAppEnvironment().AppSettings.RefreshParamsMode;
            if (refreshParamsModeOption == 2) return null;
            var refreshSuggested = refreshParamsModeOption == 1;
            // The new infill and the default top and bottom surface options are stored first. Then
            // the first-layer, raft and advanced resets run, so every value serialized below is
            // the default for the new selection and earlier edits are discarded.
            TabState.Settings.Infill = TabState.Settings.Infills.FirstOrDefault(i => i.Id == infill);
            TabState.Settings.SurfaceLayersTop = TabState.Settings.SurfaceLayersTopOptions.FirstOrDefault(s => s.IsDefault);
            TabState.Settings.SurfaceLayersBottom = TabState.Settings.SurfaceLayersBottomOptions.FirstOrDefault(s => s.IsDefault);
            TabState.Settings.ResetFirstLayerParams();
            TabState.Settings.ResetRaftParams(true);
            TabState.Settings.ResetAdvancedParams();
            // Invoke is called without a null check, so this delegate must be assigned before this
            // method runs.
            TabState.Settings.ReloadConfigForMatrixSlicing.Invoke();
            // Auto-scaling is switched on only for metal profiles or high-temperature materials.
            // The factors are always reloaded from configuration, whether or not scaling is
            // enabled.
            TabState.Settings.AutoScaleModelsEnabled =
                TabState.Settings.PrintingProfile.IsMetal || TabState.Settings.IsHighTemp;
            TabState.Settings.ModelAutoScaleX = TabState.Settings.Configuration.ModelAutoScaleFactorX;
            TabState.Settings.ModelAutoScaleY = TabState.Settings.Configuration.ModelAutoScaleFactorY;
            TabState.Settings.ModelAutoScaleZ = TabState.Settings.Configuration.ModelAutoScaleFactorZ;
            
            var surfaceLayersTop = TabState.Settings.SurfaceLayersTop.ToInt();
            // Enumerable Min and Max on an empty sequence of ints throw, so both option lists must
            // be non-empty.
            var surfaceLayersTopMin = TabState.Settings.SurfaceLayersTopOptions.Min(o => o.ToInt());
            var surfaceLayersTopMax = TabState.Settings.SurfaceLayersTopOptions.Max(o => o.ToInt());
            var surfaceLayersBottom = TabState.Settings.SurfaceLayersBottom.ToInt();
            var surfaceLayersBottomMin = TabState.Settings.SurfaceLayersBottomOptions.Min(o => o.ToInt());
            var surfaceLayersBottomMax = TabState.Settings.SurfaceLayersBottomOptions.Max(o => o.ToInt());
            var wallsNumber = TabState.Settings.OuterWallsNumber;
            var offsetsOuterContours = refreshSuggested ? (float?)TabState.Settings.OffsetsOuterContours : null;
            var offsetsInnerContours = refreshSuggested ? (float?)TabState.Settings.OffsetsInnerContours : null;

            // zOffset is FirstLayerGap plus the slice thickness, formatted to four decimals in the
            // current culture. For example, 0.1 plus 0.2 gives "0.3000", and a culture with a
            // comma separator gives "0,3000".
            return JsonConvert.SerializeObject(new
            {
                surfaceLayersTop,
                surfaceLayersTopMin,
                surfaceLayersTopMax,
                surfaceLayersBottom,
                surfaceLayersBottomMin,
                surfaceLayersBottomMax,
                wallsNumber,
                offsetsOuterContours,
                offsetsInnerContours,
                innerContoursOffset = TabState.Settings.InnerContoursOffset,
                automaticFanSpeedEnabled = TabState.Settings.AutomaticFanSpeedEnabled,
                fanSpeed = TabState.Settings.FanSpeed,
                zOffset = (TabState.Settings.FirstLayerGap + TabState.Settings.GetSliceThickness()).ToString("0.0000"),
                infFill = 4,
                // raft
                raftEnabled = TabState.Settings.RaftEnabled,
                raftMultiplicity = TabState.Settings.RaftLayers,
                raftDensity = TabState.Settings.RaftDensity,
                raftFlowRatio = TabState.Settings.RaftFlowRatio,
                raftGap = TabState.Settings.RaftPlatformGap,
                raftSpeed = TabState.Settings.RaftPrintSpeed,
                modelPositionZ = TabState.Settings.ModelLift,
                brimGap = TabState.Settings.BrimOffset,
                brimSize = TabState.Settings.BrimWidth,
                firstLayerDensity = TabState.Settings.FirstLayerDensity,
                firstLayerFlowRatio = TabState.Settings.FirstLayerFlowRatio,
                firstLayerSpeed = TabState.Settings.FirstLayerPrintSpeed,
                firstLayerOffset = TabState.Settings.FirstLayerInnerContoursOffset,
                angle = TabState.Settings.Angle,
                firstLayerEnableNoRaft = TabState.Settings.Configuration.EnableFirstLayerNoRaft,
                overhangOffset = TabState.Configuration.SL_InnerContourOffset,
                coolingTower = TabState.Settings.CoolingTower,
                temperatureStabilization = TabState.Settings.TemperatureStabilization,
                temperatureStabilizationTime = TabState.Settings.TemperatureStabilizationTime,
                printThinWalls = TabState.Settings.PrintThinWalls,
                seamType = TabState.Settings.SeamType,
                avoidOverhangs = TabState.Settings.AvoidOverhangs,
                seamPointX = TabState.Settings.SeamPointX,
                seamPointY = TabState.Settings.SeamPointY,
                isHighTemp = TabState.Settings.IsHighTemp,
                autoScaleModelsEnabled = TabState.Settings.AutoScaleModelsEnabled,
                modelAutoScaleX = TabState.Settings.ModelAutoScaleX,
                modelAutoScaleY = TabState.Settings.ModelAutoScaleY,
                modelAutoScaleZ = TabState.Settings.ModelAutoScaleZ,
                shellSpiral = TabState.Settings.ShellSpiral
            });
        }

        public object GetExternalMaterialSettings()
        {
            // Resets the external-material values before reading them, so the caller always gets
            // defaults and any earlier edits in Settings are overwritten.
            TabState.Settings.ResetExternalMaterialSettings();
            return JsonConvert.SerializeObject(new
            {
                extruderTemperature = TabState.Settings.ExtruderTemperature,
                platformTemperature = TabState.Settings.PlatformTemperature,
                chamberTemperature = TabState.Settings.ChamberTemperature,
                infill = TabState.Settings.TopInfill,
                infillBottom = TabState.Settings.BottomInfill,
                retractionDistance = TabState.Settings.RetractionDistance,
                retractionSpeed = TabState.Settings.RetractionSpeed,
                printSpeed = TabState.Settings.PrintSpeed,
                flowRatio = TabState.Settings.FlowRatio,
                supportTemperature = TabState.Settings.SupportTemperature,
                antiWarpingRing = TabState.Settings.AntiWarpingRing,
                supportDensity = TabState.Settings.SupportDensity,
                supportSpeed = TabState.Settings.SupportPrintSpeed,
                supportFlowRatio = TabState.Settings.SupportFlowRatio,
                supportSurfaceLayers = TabState.Settings.SupportSurfaceLayers,
                supportSurfaceDensity = TabState.Settings.SupportSurfaceDensity,
            });
        }

        public void UpdateMaterial(string material)
        {
            // Matches by Name, not by the Id used elsewhere. An unknown name stores null.
            TabState.Settings.PrintingProfile = TabState.Settings.PrintingProfiles.FirstOrDefault(p => p.Name == material);
        }

        public object IsSelectedMaterialHighTemperature()
        {
            return JsonConvert.SerializeObject(TabState.Settings.IsHighTemp);
        }

        #region DirectIO support

        #region Resin methods

        public object GetResinPrintSettings()
        {
            return JsonConvert.SerializeObject(PrintSettingsManager.ToResinSettingsJson(TabState.Settings));
        }

        public object GetResinDefaultPrintSettings(bool resetMaterialAndLayer)
        {
            // Works on a deep clone, so the live settings are never changed by asking for
            // defaults.
            var settings = TabState.Settings.DeepClone();
            if (resetMaterialAndLayer)
            {
                // int.Parse runs on each Id until a match is found, so a non-numeric Id met before
                // the match throws FormatException. A missing match leaves the profile or
                // thickness null before ResetResinSettings runs.
                settings.PrintingProfile = settings.PrintingProfiles.FirstOrDefault(p => int.Parse(p.Id) == 2);
                settings.LayerThickness = settings.LayerThicknesses.FirstOrDefault(lt => int.Parse(lt.Id) == 50);
            }
            settings!.ResetResinSettings();
            return JsonConvert.SerializeObject(PrintSettingsManager.ToResinConfigurationJson(settings));
        }
        
        public void SetResinPrintSettings(string settings)
        {
            // Same apply-then-save order as SetPrintSettings, but with the resin JSON model and
            // without the ISwitchable update.
            var deserializedSettings = JsonConvert.DeserializeObject<ResinPrintSettingsToJson>(settings);
            var jsonRepository = new PrintSettingsManager(TabState.Settings, ApplicationState.AppDataPath);
            jsonRepository.ApplyResinSettings(deserializedSettings);
            jsonRepository.SaveSettings(TabState.GetAppEnvironment().GetLanguage(), TabState.Printer, null);
        }

        public void SetResinLayerThickness(string layerThickness)
        {
            // Same fallback as GetQualities: an unknown Id selects the first layer thickness.
            // Nothing is returned.
            TabState.Settings.LayerThickness = TabState.Settings.LayerThicknesses.FirstOrDefault(l => l.Id == layerThickness) ??
                                               TabState.Settings.LayerThicknesses.FirstOrDefault();
        }

        public object GetSupportMaterials(string material)
        {
            // Keeps elements whose Id prefix matches material and whose SupportId is non-blank and
            // is a key in SupportMaterials, then looks up the display name by that key. int.Parse
            // throws on a non-numeric SupportId, and duplicates are not removed.
            return JsonConvert.SerializeObject(TabState.Settings.Printer.Elements.Where(pp =>
                    pp.Id.Split('_')[0] == material && !string.IsNullOrWhiteSpace(pp.SupportId)
                    && TabState.Settings.SupportMaterials.ContainsKey(int.Parse(pp.SupportId)))
                .Select(pp => new { Id = pp.SupportId, Name = TabState.Settings.SupportMaterials[int.Parse(pp.SupportId)] }));
        }

        #endregion

        #endregion

        public void ResetAdvancedParams()
        {
            TabState.Settings.ResetAdvancedParams();
        }

        public object ResetAngle()
        {
            // The angle is reset only while the support flag is false, and the current angle is
            // returned either way. This reads TabState.Configuration, whereas GetPrintSettings
            // reads Settings.Configuration.
            if (!TabState.Settings.SupportParamsUpdatedOutsidePrintSettings)
            {
                TabState.Settings.Angle = TabState.Configuration.SB_DefaultAngle;
            }

            return JsonConvert.SerializeObject(TabState.Settings.Angle);
        }
        
        public object GetFirstLayerInnerContourOffset(bool raftEnabled)
        {
            // The raft flag is stored first because the ternary below reads it back from Settings.
            TabState.Settings.RaftEnabled = raftEnabled;
            // Uses FL_InnerContourOffset when the raft is on or the no-raft first layer is
            // disabled. Only raft off together with EnableFirstLayerNoRaft true selects
            // FLNR_InnerContourOffset.
            TabState.Settings.FirstLayerInnerContoursOffset = TabState.Settings.RaftEnabled || !TabState.Configuration.EnableFirstLayerNoRaft ? TabState.Configuration.FL_InnerContourOffset : TabState.Configuration.FLNR_InnerContourOffset;
            return JsonConvert.SerializeObject(TabState.Settings.FirstLayerInnerContoursOffset);
        }
        
        public void ResetSupportParamsUpdatedOutsidePrintSettings()
        {
            // Once the flag is cleared, the next ResetAngle call will restore the default angle.
            TabState.Settings.SupportParamsUpdatedOutsidePrintSettings = false;
        }

        public void HintHollowHole(float positionX, float positionY, float positionZ, float directionX,
            float directionY, float directionZ, float holeSize, float hollowThickness)
        {
            var position = new Point3(positionX, positionY, positionZ);
            var direction = new Point3(directionX, directionY, directionZ);

            // Uses Guid.Empty and never adds the mesh to TabState.HollowHoles, so a hint is shown
            // in the viewer but not kept.
            var hollowHole = new CylinderMesh(position, direction, holeSize, hollowThickness, Guid.Empty);

            ShowHintHollowHole(hollowHole.Vertices, hollowHole.Triangles);
        }
        
        private void ShowHintHollowHole(List<Point3> vertices, List<TriangleIndices> indices)
        {
            // Vertices and indices go out through InvokeJsSync before showHintHollowHole is sent
            // with InvokeJs. This order makes the two set calls go out ahead of the show call.
            JsProxyAsync.InvokeJsSync(PreparePartialString( 0, vertices, Point3.VerticesToString, "jsProxy", "setHintVertices", ""));
            JsProxyAsync.InvokeJsSync(PreparePartialString( 0, indices, TriangleIndices.IndicesToString, "jsProxy", "setHintIndices", ""));
            var sb = JsProxyAsync.StartAngularString("jsProxy", "showHintHollowHole");
            sb.Append("()");
            JsProxyAsync.InvokeJs(sb.ToString());
            // Clears the builder returned by StartAngularString once its text has been sent.
            sb.Clear();
        }

        public void AddHollowHole(float positionX, float positionY, float positionZ, float directionX, float directionY,
            float directionZ, float holeSize, float hollowThickness, string modelId)
        {
            var position = new Point3(positionX, positionY, positionZ);
            var direction = new Point3(directionX, directionY, directionZ);

            // new Guid throws FormatException for a modelId that is not a valid GUID string. That
            // happens before anything is stored or drawn.
            var hollowHole = new CylinderMesh(position, direction, holeSize, hollowThickness, new Guid(modelId));
            
            // The hole is stored before it is drawn, so TabState.HollowHoles holds it even if a
            // later JavaScript call fails.
            TabState.HollowHoles.Add(hollowHole);

            ShowAddHollowHole(hollowHole.Vertices, hollowHole.Triangles);
        }
        
        private void ShowAddHollowHole(List<Point3> vertices, List<TriangleIndices> indices)
        {
            JsProxyAsync.InvokeJsSync(PreparePartialString( 0, vertices, Point3.VerticesToString, "jsProxy", "setHollowHoleVertices", ""));
            JsProxyAsync.InvokeJsSync(PreparePartialString( 0, indices, TriangleIndices.IndicesToString, "jsProxy", "setHollowHoleIndices", ""));
            var sb = JsProxyAsync.StartAngularString("jsProxy", "addHollowHole");
            // The argument text names hollowHoleHandle.vertices and hollowHoleHandle.indices,
            // which the page evaluates. The two set calls above send the data for the current hole
            // before this call.
            sb.Append("(hollowHoleHandle.vertices, hollowHoleHandle.indices)");
            JsProxyAsync.InvokeJs(sb.ToString());
            sb.Clear();
        }

        public void ClearHollowHoles()
        {
            // Clears only the stored list. Unlike the height-area methods, it sends nothing to the
            // page.
            TabState.HollowHoles.Clear();
        }

        public void AddHeightAreas(int dividers)
        {
            TabState.HeightAreas.Clear();

            // modelMax is the highest top Z among all models: the centered transformed mesh's
            // maximum Z plus its Z move. Max throws when TabState.Models is empty.
            var modelMax = TabState.Models.Max(m =>
            {
                var c = m.GetTransformedModel(mesh: false, center: true);
                return c.MeshMaxPoint.Z + c.Move.Z;
            });
            // Resin printers convert the thickness with ToResinFloat and others with ToFloat.
            // Every area created here gets that same profile thickness.
            var defaultLayerThickness = TabState.Printer.IsResin ? TabState.Settings.LayerThickness.ToResinFloat() : TabState.Settings.LayerThickness.ToFloat();
            // Spreads the thresholds evenly below the top. For example, dividers 3 and modelMax 40
            // give 10, 20 and 30, and the line after the loop adds 40. With dividers 0 there is
            // only the top area.
            for (var i = 0; i < dividers; i++)
            {
                TabState.HeightAreas.Add(new HeightArea(
                    defaultLayerThickness,
                    (float)((i + 1.0) / (dividers + 1.0) * modelMax)));
            }
            TabState.HeightAreas.Add(new HeightArea(
                    defaultLayerThickness,
                    (float)modelMax));
            ChangeLayerThicknessesDisplayTime();
            LoadHeightAreas();
        }

        public void AddHeightArea(float z)
        {
            var index = TabState.HeightAreas.Count;
            // Finds the first area whose threshold is strictly above z, which keeps the list
            // sorted. With thresholds 10, 20 and 40, z = 15 gives index 1 and z = 20 gives index
            // 2. A z above every threshold appends at the end.
            for (int i = 0; i < TabState.HeightAreas.Count; i++)
            {
                if (z < TabState.HeightAreas[i].LayerZThreshold)
                {
                    index = i;
                    break;
                }
            }

            var defaultLayerThickness = TabState.Printer.IsResin ? 
                TabState.Settings.LayerThickness.ToResinFloat() : 
                TabState.Settings.LayerThickness.ToFloat();
            
            // When z is above every existing threshold, the last area's thickness is used.
            // Only an empty list falls back to the profile thickness.
            if (TabState.HeightAreas.Any()) defaultLayerThickness = TabState.HeightAreas[Math.Min(index, TabState.HeightAreas.Count - 1)].LayerThickness;

            TabState.HeightAreas.Insert(index, new HeightArea(defaultLayerThickness, z));
            
            // A count of 1 means the list was empty before the insert. A top area at the model's
            // maximum Z is then added, so the first split always yields two areas.
            if (TabState.HeightAreas.Count == 1)
            {
                var modelMax = TabState.Models.Max(m =>
                {
                    var c = m.GetTransformedModel(mesh: false, center: true);
                    return c.MeshMaxPoint.Z + c.Move.Z;
                });
                
                TabState.HeightAreas.Add(new HeightArea(
                    defaultLayerThickness,
                    (float)modelMax));
            }
            ChangeLayerThicknessesDisplayTime();
            LoadHeightAreas();
        }

        public void ChangeHeightAreaLayerThickness(int index, float layerThickness)
        {
            // Indexes at or past Count are skipped, but the display times are still rebuilt and
            // the page is still reloaded.
            if (TabState.HeightAreas.Count > index)
            {
                TabState.HeightAreas[index].LayerThickness = layerThickness;
            }

            ChangeLayerThicknessesDisplayTime();
            LoadHeightAreas();
        }

        public void ChangeHeightAreaLayerZThreshold(int index, float layerZThreshold)
        {
            // Neither re-sorts the list nor rebuilds the display times. Only thicknesses feed that
            // list, and the caller is expected to keep the thresholds in order.
            if (TabState.HeightAreas.Count > index)
            {
                TabState.HeightAreas[index].LayerZThreshold = layerZThreshold;
            }

            LoadHeightAreas();
        }

        public void DeleteHeightArea(int index)
        {
            // A negative index with a non-empty list removes the first area, because -1 becomes 0
            // before RemoveAt.
            if (index < 0 && TabState.HeightAreas.Count > 0)
            {
                TabState.HeightAreas.RemoveAt(++index);
            }
            else if(TabState.HeightAreas.Count > index)
            {
                // The next area inherits the deleted area's thickness, so the band keeps its
                // thickness while its lower boundary disappears. The last area has no next area,
                // so nothing inherits its thickness.
                if (index + 1 < TabState.HeightAreas.Count)
                    TabState.HeightAreas[index + 1].LayerThickness = TabState.HeightAreas[index].LayerThickness;
                TabState.HeightAreas.RemoveAt(index);
            }

            // A lone remaining area is never kept. For example, deleting index 0 from thresholds
            // 10 and 40 leaves only 40, and then the list is cleared.
            if (TabState.HeightAreas.Count == 1)
            {
                TabState.HeightAreas.Clear();
            }
            
            ChangeLayerThicknessesDisplayTime();
            LoadHeightAreas();
        }

        public void ClearHeightAreas()
        {
            TabState.HeightAreas.Clear();
            ChangeLayerThicknessesDisplayTime();
            LoadHeightAreas();
        }

        public void LoadHeightAreas()
        {
            // Appends the serialized list and a closing parenthesis to the call text begun by
            // StartAngularString, then sends the whole string as one InvokeJs call.
            var sb = JsProxyAsync.StartAngularString("jsProxy", "loadHeightAreas");
            var heights = JsonConvert.SerializeObject(TabState.HeightAreas);
            sb.Append(heights);
            sb.Append(")");
            
            JsProxyAsync.InvokeJs(sb.ToString());
            sb.Clear();
        }

        private void ChangeLayerThicknessesDisplayTime()
        {
            // Distinct compares floats exactly. The 0.001 tolerance is applied only in the
            // matching steps below.
            var layerThicknesses = TabState.HeightAreas.Select(a => a.LayerThickness).Distinct().ToList();
            if (layerThicknesses.Any())
            {
                // Drops display entries whose thickness no area uses any more, then drops
                // thicknesses that already have an entry. For example, areas 0.05, 0.05 and 0.1
                // with entries 0.025 and 0.05 keep 0.05, remove 0.025 and leave only 0.1 to add.
                TabState.Settings.ResinLayerThicknessesDisplayTime.RemoveAll(l => !layerThicknesses.Any(x => Math.Abs(x - l.LayerThickness) < 0.001));
                layerThicknesses.RemoveAll(l =>
                    TabState.Settings.ResinLayerThicknessesDisplayTime.Any(x => Math.Abs(x.LayerThickness - l) < 0.001));
                foreach (var newLayerThickness in layerThicknesses)
                {
                    // The match always uses ToResinFloat, even on non-resin printers. A thickness
                    // with no matching profile entry gets no display time at all.
                    var layerThickness = TabState.Settings.LayerThicknesses.FirstOrDefault(l => Math.Abs(l.ToResinFloat() - newLayerThickness) < 0.001);
                    if (layerThickness != null)
                    {
                        // Takes the display time from the first element of the first element.
                        // First throws if either collection is empty.
                        var layerDisplayTime = layerThickness.Elements.First().Elements.First()
                            .ResinConfiguration.LayerDisplayTime;
                        TabState.Settings.ResinLayerThicknessesDisplayTime.Add(new LayerThicknessDisplayTime
                        {
                            LayerThickness = newLayerThickness, LayerDisplayTime = layerDisplayTime
                        });
                    }
                }

                //sort
                TabState.Settings.ResinLayerThicknessesDisplayTime = TabState.Settings.ResinLayerThicknessesDisplayTime
                    .OrderBy(l => l.LayerThickness).ToList();
            }
            else
            {
                // With no height areas left, all display times are removed.
                TabState.Settings.ResinLayerThicknessesDisplayTime.Clear();
            }
        }

        public object LoadLayerThicknessesDisplayTime()
        {
            return JsonConvert.SerializeObject(TabState.Settings.ResinLayerThicknessesDisplayTime);
        }

        public object GetDefaultXyGap(bool hybridSupport)
        {
            // With hybrid support, the printer's configuration for the current settings is used
            // instead of the tab configuration.
            var cfg = hybridSupport
                ? TabState.Printer.GetPrinterConfiguration(TabState.Settings)
                : TabState.Configuration;
            // The gap is SB_HorizontalSpace minus the sum of SL_ContourOffset and
            // ShrinkageCompensation. For example, 0.5 - (0.1 + 0.05) = 0.35.
            return JsonConvert.SerializeObject(cfg.SB_HorizontalSpace -
                                               (cfg.SL_ContourOffset +
                                               cfg.ShrinkageCompensation));
        }

        public object GetShrinkageIncreaseFactor()
        {
            return JsonConvert.SerializeObject(TabState.Settings.GetShrinkageIncreaseFactor());
        }

        public object GetSeamStrategies()
        {
            // Each SeamTypes pair is sent as an object whose Integer field holds the key and whose
            // String field holds the value.
            return JsonConvert.SerializeObject(TabState.Settings.SeamTypes.Select(s => new { Integer = s.Key, String = s.Value }).ToList());
        }
        
        public void SetSettingsSheet(byte sheet)
        {
            // Any non-zero sheet value keeps the advanced parameters. Only 0 resets them to
            // defaults.
            TabState.Settings.IsAdvanced = sheet;
            if (TabState.Settings.IsAdvanced == 0)
                TabState.Settings.ResetAdvancedParams();
        }

        public void ReloadConfig()
        {
            // Reloads the configuration first, then asks the page to recompute the side-slot
            // sizes, and finally runs the registered close action if there is one.
            TabState.Settings.LoadAndPrepareConfig();
            JsProxyAsync.InvokeAngularJs( "jsProxy", "reloadModelContainerSideSlotsSize", Array.Empty<object>());
            ApplicationState.GetCloseAction()?.Invoke();
        }
    }
}
