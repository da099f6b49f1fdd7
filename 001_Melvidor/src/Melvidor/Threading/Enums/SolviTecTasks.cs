/*
 * Enumerates kinds of background tasks, numbered from zero in declared order, so inserting a
 * member shifts every later value.
 */
namespace Melvidor.Threading.Enums
{
	public enum SolviTecTasks
	{
		SupportServicePrepareSupportData = 0,
		SupportServiceAutomaticSupport,
		SupportServiceAddSupportStructure,
		SupportServiceResize,
		ModelRepairer,
		ModelLoader,
		Slicer,
		BinaryZCodeFile,
		MeshBuilder,
		ZProjFile,
		Duplicate,
		AutoRotate,
		PreSlice,
		GenerateResinZCodexImages,
		AddText,
		InCloudLogin,
		InCloudRegister,
		InCloud2fa,
		InCloudRestorePassword,
		SetDeviceSessions,
		DetectThinWalls,
	}
}
