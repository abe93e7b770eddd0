/// <summary>
/// Empty class with only a parameterless constructor and no state.
/// </summary>
class gameScene
{
	public gameScene()
	{
	}
}
