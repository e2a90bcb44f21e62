namespace Hardcore_Sinkopation
{
    public enum GameState
    {
        Menu,
        Play
    }

    public enum LevelState
    {
        SKY
    }

    /// <summary>
    /// None comes first: a screen where nothing was clicked answers None.
    /// </summary>
    public enum MenuAction
    {
        None,
        Play,
        Exit
    }

    public enum GadgetType
    {
        Button,
        Label
    }

    public enum ButtonType
    {
        Link,
        Action
    }

    public enum PlayerMovementType
    {
        Fixed,
        Free
    }
}
