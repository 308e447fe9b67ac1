/*
 * Empty event data, used when a graph signal carries no values, such as an entity state start.
 */
using System;

public class EntityEventArgs : EventArgs
{
    public EntityEventArgs()
    {
    }
}
