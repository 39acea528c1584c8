/// <summary>
/// One mission of the menu: its id for the saved score, its scene and the two lines of its panel.
/// </summary>
public class Mission
{
	public int Id;
	public string Scene;
	public string line1;
	public string line2;

	public Mission(int id, string scene, string line1, string line2)
	{
		Id = id;
		Scene = scene;
		this.line1 = line1;
		this.line2 = line2;
	}
}
