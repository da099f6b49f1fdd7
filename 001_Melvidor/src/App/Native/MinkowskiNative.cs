/*
 * P/Invoke bindings to the native Minkowski library, all using the cdecl convention; the C# side
 * only declares entry points and passes arrays the caller allocates.
 */
using System.Runtime.InteropServices;

namespace App.Native;

public class MinkowskiNative
{
	/// <summary>
	/// [In] arrays are passed to native code only; nothing written to them there is copied back.
	/// </summary>
	[DllImport("Minkowski", EntryPoint = "setData", CallingConvention = CallingConvention.Cdecl)]
	public static extern void SetData(int shapesCount, [In] double[] data, int dataSize, [In] int[] sizes, [In] double[] nfpDataRaw, int nfpDataSize, [In] double[] config);

	[DllImport("Minkowski", EntryPoint = "calculateNFP", CallingConvention = CallingConvention.Cdecl)]
	public static extern void CalculateNfp();

	[DllImport("Minkowski", EntryPoint = "getSizes1", CallingConvention = CallingConvention.Cdecl)]
	public static extern void GetSizes1(int[] sizes);

	/// <summary>
	/// [In][Out] marshals these buffers both ways so the native results land in the caller's
	/// arrays.
	/// </summary>
	[DllImport("Minkowski", EntryPoint = "getSizes2", CallingConvention = CallingConvention.Cdecl)]
	public static extern void GetSizes2([In][Out] int[] serializedSizes, [In][Out] int[] serializedSizesNfp);

	[DllImport("Minkowski", EntryPoint = "getResults", CallingConvention = CallingConvention.Cdecl)]
	public static extern void GetResults([In][Out] double[] serializedData, [In][Out] double[] serializedDataNfp);
}
