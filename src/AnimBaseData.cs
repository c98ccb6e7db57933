/// <summary>
/// Plain data holder with a Name string, a BehavBase string and a float Speed, each a get/set
/// property over a private field.
/// </summary>
public class AnimBaseData
{
	private string name;
	private string behavBase;
	private float speed;
	public string Name {
		get{ return name;}
		set{ name = value;}
	}
	public string BehavBase{
		get{ return behavBase; }
		set{ behavBase = value; }
	}
	public float Speed {
		get{ return speed; }
		set{ speed = value; }
	}
}
