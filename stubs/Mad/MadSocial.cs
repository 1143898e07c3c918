// Stand-in for the maker's social-platform wrapper (MadSocialInterface) and its iOS Game Center client (MadIOSGC).
// The game is built for Android, where there is no Game Center: init and login answer false on the next frame, no user id.
using UnityEngine;

namespace Mad
{
    public class MadSocialInterface : MonoBehaviour
    {
        public delegate void InitDelegte(bool success);
        public delegate void LoginDelegte(bool success);

        public void initialized(InitDelegte callback) { PluginRunner.Later(1, () => callback?.Invoke(false)); }

        public void login(LoginDelegte callback) { PluginRunner.Later(1, () => callback?.Invoke(false)); }

        public string getUserId() { return string.Empty; }
    }

    public class MadIOSGC : MadSocialInterface
    {
        static MadIOSGC _instance;

        public static MadIOSGC instance
        {
            get
            {
                if (_instance == null)
                {
                    GameObject go = new GameObject("MadIOSGC");
                    DontDestroyOnLoad(go);
                    _instance = go.AddComponent<MadIOSGC>();
                }
                return _instance;
            }
        }
    }
}
