using UnityEngine;

/// <summary>
/// Connects to a fixed local address on port 8080 at start.
/// </summary>
public class SocketClientManager : MonoBehaviour {

    // 自分のサーバーのIPアドレス
    private string ip = "127.0.0.1";

    void Start() {
        Network.Connect(ip, 8080);
    }

    // Update is called once per frame
    void Update () {
	
	}
}
