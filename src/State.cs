using System;

/// <summary>
/// 	Basic state object for creating state machines.
/// </summary>
public class State
{
    public Action StateEnter;
    public Action StateExit;
    public Action StateUpdate;

    /// <summary>
    /// 	Instantiates a new State.
    /// </summary>
    /// <param name="enter">Actions to fire when the state is entered.</param>
    /// <param name="update">Actions to run while the state is running.</param>
    /// <param name="exit">Actions to fire when the state is exited.</param>
    protected State(Action enter = null, Action update = null, Action exit = null)
    {
        // Each event runs the passed action first and then the virtual hook. A null action adds
        // nothing, so only the hook runs.
        StateEnter += enter;
        StateEnter += Enter;
        StateUpdate += update;
        StateUpdate += Update;
        StateExit += exit;
        StateExit += Exit;
    }

    protected virtual void Enter()
    {
    }

    protected virtual void Update()
    {
    }

    protected virtual void Exit()
    {
    }
}
