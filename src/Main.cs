using MMO.Client.Unity.Reseption;
using MMO.Client.Unity.Skeleton;
using Network;
using UnityEngine;

namespace MMO.Client.Unity
{
    /// <summary>
    /// The start of the client. The scene sets both servers; each frame delivers their replies.
    /// </summary>
    public class Main : MonoBehaviour
    {
        public IServer ReceptionServer;
        public IServer GameServer;

        public Rc Rc { get; private set; }

        public NetGame NetGame { get; private set; }

        public void Start()
        {
            Rc = new Rc(ReceptionServer);
            NetGame = new NetGame(GameServer);
            Rc.UpgradeManager.Init();
        }

        public void Update()
        {
            Rc.Update();
            NetGame.Update();
        }
    }
}
