/*
 * Four gizmo shapes, wire and solid sphere and cube, numbered zero to three.
 */
namespace ExitGames.Client.GUI
{
    public enum GizmoType
    {
        WireSphere = 0,
        Sphere = 1,
        WireCube = 2,
        Cube = 3,
    }
}
