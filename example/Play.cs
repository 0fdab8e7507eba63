// The engine's part: lays out the scene and runs a frame a line of input.
using UnityEngine;
using UnityEngine.UI;

public class Play
{
    /// <summary>
    /// Order matters: Line stores word i of a frame line as axes[i], so a line reads Horizontal,
    /// Vertical, Mouse X, Mouse Y.
    /// </summary>
    static readonly string[] axes = { "Horizontal", "Vertical", "Mouse X", "Mouse Y" };
    public readonly GameObject player, camera;

    public Play()
    {
        // GameObject.all is static, so without this a new Play would keep the previous scene's
        // objects.
        GameObject.all.Clear();
        new GameObject("_Scripts").AddComponent<GameControl>();
        foreach (var name in new[] { "GameMusic", "GameOver", "YouWin", "Coin" })
            new GameObject(name).AddComponent<AudioSource>();
        GameObject.Find("GameMusic").GetComponent<AudioSource>().Play();
        player = new("Player");
        player.transform.position = new(0, 190, 0);
        player.AddComponent<Rigidbody>();
        // This same Text component supplies the text that ends every line Line returns.
        player.AddComponent<MovementControl>().goldText = player.AddComponent<Text>();
        camera = new("Camera");
        camera.transform.parent = player.transform;
        camera.AddComponent<CameraControl>();
        foreach (var name in new[] { "Gold1", "Gold2", "Gold3", "Enemy" })
            new GameObject(name).tag = name.TrimEnd('1', '2', '3');
        new GameObject("Ground");
        Each("Start");
    }

    void Each(string methodName) => GameObject.all.ForEach(o => o.SendMessage(methodName));

    public string Line(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words[0] != "touch")
        {
            for (int i = 0; i < axes.Length; i++) Input.axes[axes[i]] = float.Parse(words[i]);
            // A fifth word of space holds Space for this frame only, and the next frame line
            // clears it.
            Input.keyDown = words.Length > 4 && words[4] == "space" ? KeyCode.Space : null;
            Each("Update");
        }
        else if (GameObject.Find(words[1]) is { } other)
            player.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
        return $"{player.transform.position} {player.transform.localRotation} {camera.transform.localRotation} {player.GetComponent<Text>().text}";
    }

    static void Main()
    {
        var play = new Play();
        for (string line; (line = Console.ReadLine()) != null;)
            if (line.Trim() != "") Console.WriteLine(play.Line(line));
    }
}
