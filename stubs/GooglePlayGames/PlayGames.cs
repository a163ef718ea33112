// Stand-in for Google Play Games (GooglePlayGames, GooglePlayGames.BasicApi,
// GooglePlayGames.Native.PInvoke, GooglePlayGames.Native.Cwrapper). Activate makes it the platform
// behind UnityEngine.Social. There is no native Play Games library here, so the native calls
// answer an error status and no data, as a missing service would.
using System;
using System.Runtime.InteropServices;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() { return new PlayGamesClientConfiguration(); }
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        /// <summary>
        /// The configuration is ignored in this stub, while the real InitializeInstance builds the
        /// platform instance from it.
        /// </summary>
        public static void InitializeInstance(BasicApi.PlayGamesClientConfiguration configuration) { }

        public static void Activate()
        {
            // Only a flag is set here; the real Activate assigns the PlayGamesPlatform instance to
            // Social.Active.
            UnityEngine.Social.platformActive = true;
        }
    }
}

namespace GooglePlayGames.Native.Cwrapper
{
    public static class CommonErrorStatus
    {
        public enum ResponseStatus { VALID = 1, ERROR_NOT_AUTHORIZED = -3 }
    }

    public static class VideoManager
    {
        public static void VideoManager_GetCaptureCapabilitiesResponse_Dispose(HandleRef self) { }

        public static CommonErrorStatus.ResponseStatus VideoManager_GetCaptureCapabilitiesResponse_GetStatus(HandleRef self)
        {
            return CommonErrorStatus.ResponseStatus.ERROR_NOT_AUTHORIZED;
        }

        public static IntPtr VideoManager_GetCaptureCapabilitiesResponse_GetVideocapabilities(HandleRef self)
        {
            return IntPtr.Zero;
        }
    }
}

namespace GooglePlayGames.Native.PInvoke
{
    public abstract class BaseReferenceHolder
    {
        readonly HandleRef selfPointer;

        protected BaseReferenceHolder(IntPtr pointer) { selfPointer = new HandleRef(this, pointer); }

        protected HandleRef SelfPtr() { return selfPointer; }

        protected abstract void CallDispose(HandleRef selfPointer);
    }

    public class NativeVideoCapabilities
    {
        public static NativeVideoCapabilities FromPointer(IntPtr pointer)
        {
            return pointer == IntPtr.Zero ? null : new NativeVideoCapabilities();
        }
    }
}
