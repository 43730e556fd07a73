// Stand-in for the native multi-camera tracking engine, which is not rebuilt here: the engine
// only knows whether it is running. Its constructor starts it and ExitMultiCameraTracking stops it.
namespace Lib_FaceTracking
{
	public struct CMultiCameraTracking
	{
		public bool running;
	}

	internal static unsafe partial class Module1
	{
		// CMultiCameraTracking::CMultiCameraTracking()
		public static CMultiCameraTracking* InitMultiCameraTracking(CMultiCameraTracking* t)
		{
			t->running = true;
			return t;
		}

		public static void ExitMultiCameraTracking(CMultiCameraTracking* t)
		{
			t->running = false;
		}
	}
}
