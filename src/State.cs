/// <summary>
/// Three enums list the possible states of the menus, the player and the zombies, with no logic
/// attached.
/// </summary>
public enum MenuState
{
    MainMenu, SettingsMenu, GameModeMenu, PauseMenu, GameOverMenu, GamePlayingMenu, StoreMenu, MoreCoinsMenu, FreeCoinsMenu, WeaponMenu, WelcomMenu
}

public enum PlayerState
{
    Fire, Idle, Reload
}

public enum ZombieState
{
    Walking, Hitten, Attack, Over
}
