/// <summary>
/// The scenes the game switches between; SceneLoader loads each one by this name.
/// </summary>
public enum CurrentScene
{
    VillageScene,
    AttackScene,
    ReplayScene
}
