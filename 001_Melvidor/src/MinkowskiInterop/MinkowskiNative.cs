/*
 * Declares cdecl P/Invoke bindings to the native Minkowski library, all static and holding no
 * managed state. SetData passes input arrays and counts, CalculateNfp takes no arguments, and the
 * three getters take only caller-supplied arrays, so any data carried between these calls lives on
 * the native side.
 */
namespace MinkowskiInterop
{
    public class MinkowskiNative
    {
        [System.Runtime.InteropServices.DllImport("Minkowski", EntryPoint = "setData", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public extern static void SetData(int nfpTotal, double[] allpoints, int numOfVertex, int[] numOfPolypoints, double[]rotations, int max_threadNum, double[] shake);
        
        [System.Runtime.InteropServices.DllImport("Minkowski", EntryPoint = "calculateNFP", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public extern static void CalculateNfp();
        
        /// <summary>
        /// No lengths are passed with these output arrays, so the caller must size them before each
        /// call.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Minkowski", EntryPoint = "getSizes1", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public extern static void GetSizes1(int[] sizes1);
        
        [System.Runtime.InteropServices.DllImport("Minkowski", EntryPoint = "getSizes2", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public extern static void GetSizes2(int[] sizes1, int[] sizes2);
        
        [System.Runtime.InteropServices.DllImport("Minkowski", EntryPoint = "getResults", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public extern static void GetResults(double[] results1, double[] results2);
	}
}
