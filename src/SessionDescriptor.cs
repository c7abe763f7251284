/*
 * Declares a serializable type whose constructor takes a string and a Guid.
 */
using System;

[Serializable]
class SessionDescriptor
{
    public SessionDescriptor(string n, Guid csid)
    {
    }
}
