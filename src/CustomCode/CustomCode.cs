/*
 * A delegate type for event callbacks taking no arguments, returning nothing.
 */
namespace CustomCode
{
    public delegate void EmptyEventHandler();
}
