/*
 * Declares P/Invoke entry points into the native MelvidorNativeWrapper library, every one using
 * the cdecl convention. Native objects are referred to by ulong handles returned from create calls
 * and released by matching destroy calls: EnvironmentCreate/EnvironmentDestroy,
 * SolidCreateFromMesh/SolidDestroy and SolidQuery/QueryDestroy. Initialise/Terminate and
 * ThreadRegister/ThreadUnregister form further pairs. Most entry points take a NativeErrorSink as
 * their last argument.
 */
using System.Runtime.InteropServices;
using jwmuvZcJ8KSGBCtQCX1;
using QGkxt6cvB5lriWJ7JP4;

namespace Printing.Native;

internal static class SolidNativeApi
{
	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void Initialise(NativeErrorSink p0);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void Terminate(NativeErrorSink p0);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void ThreadRegister(NativeErrorSink p0);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void ThreadUnregister(NativeErrorSink p0);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern ulong EnvironmentCreate(NativeErrorSink p0);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void EnvironmentDestroy(ulong p0, NativeErrorSink p1);

	/// <summary>
	/// The double[] and int[] arguments are blittable, so they are pinned only for the duration of
	/// the call and passed as pointers; native code must copy any data it keeps.
	/// </summary>
	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern ulong SolidCreateFromMesh(ulong p0, double[] p1, int[] p2, int p3, NativeErrorSink p4);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void SolidDestroy(ulong p0, NativeErrorSink p1);

	/// <summary>
	/// With no MarshalAs, this bool result is marshalled as a 4-byte Win32 BOOL, where any nonzero
	/// value reads as true. SolidIsClosed and SolidIsSelfIntersects follow the same rule, and none
	/// of the three takes an error sink.
	/// </summary>
	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern bool SolidIsBadOrientation(ulong p0);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void SolidFixOrientation(ulong p0, NativeErrorSink p1);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern bool SolidIsClosed(ulong p0);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern int SolidGetHoles(ulong p0, NativeErrorSink p1);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void SolidClose(ulong p0, bool p1, ProgressHandler p2, NativeErrorSink p3);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void SolidFillHoles(ulong p0, NativeErrorSink p1);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void SolidSideFaces(ulong p0, double p1, NativeErrorSink p2);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern bool SolidIsSelfIntersects(ulong p0);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void SolidFixSelfIntersections(ulong p0, ProgressHandler p1, NativeErrorSink p2);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern int SolidGetSelfIntersections(ulong p0, NativeErrorSink p1);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void SolidPurgeInsignificantShells(ulong p0, NativeErrorSink p1);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern ulong SolidQuery(ulong p0, NativeErrorSink p1);

	/// <summary>
	/// QueryCounts returns two ints through out parameters. QueryArrays pairs an int argument with
	/// each of its two out nint results, which are raw native addresses that carry no length or
	/// element type.
	/// </summary>
	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void QueryCounts(ulong p0, out int p1, out int p2, NativeErrorSink p3);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void QueryArrays(ulong p0, int p1, out nint p2, int p3, out nint p4, NativeErrorSink p5);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void QueryDestroy(ulong p0, NativeErrorSink p1);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern ulong SolidThicknessMesh(ulong p0, ProgressHandler p1, NativeErrorSink p2);

	/// <summary>
	/// Returns an nint rather than a ulong handle. That nint fills the helper slot of
	/// SolidAnalysisMesh and SolidCreateSilhouette, and DeleteAnalysisHelper takes it back.
	/// </summary>
	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern nint CreateAnalysisHelper();

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void SolidAnalysisMesh(ulong p0, nint p1, out int p2, out nint p3, out int p4, out nint p5, out nint p6, NativeErrorSink p7);

	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void DeleteAnalysisHelper(nint p0);

	/// <summary>
	/// The nine doubles are passed by value. The outputs are int, nint, int, nint and nint, the
	/// same out sequence as SolidAnalysisMesh.
	/// </summary>
	[DllImport("MelvidorNativeWrapper", CallingConvention = CallingConvention.Cdecl)]
	internal static extern void SolidCreateSilhouette(ulong p0, double p1, double p2, double p3, double p4, double p5, double p6, double p7, double p8, double p9, nint p10, out int p11, out nint p12, out int p13, out nint p14, out nint p15, NativeErrorSink p16);
}
