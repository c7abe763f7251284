/*
 * Holds an identifier, a position and an offset in public fields, each filled from the matching
 * constructor argument.
 */
using System;

public class Element
{
    public Guid ID;
    public float posX;
    public float posY;
    public float offsetX;
    public float offsetY;
	
    public Element(Guid id, DRConnectionType type, float pX, float pY, float oX, float oY)
    {
        ID = id;
        posX = pX;
        posY = pY;
        offsetX = oX;
        offsetY = oY;
    }
}
