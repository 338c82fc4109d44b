// The GamePlay scene.
namespace Host
{
	public static class GamePlayScene
	{
		public static void Build()
		{
		}
	}
}
