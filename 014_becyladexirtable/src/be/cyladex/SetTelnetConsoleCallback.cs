/*
 * Declares a callback type that receives a line of text and its display color.
 */
using System.Xml.Serialization;
using System.Drawing;
using be.cyladex.irtable.irtable.serialtype;
using be.cyladex.irtable.irtable.convertors;

namespace be.cyladex
{
    public delegate void SetTelnetConsoleCallback(string text, Color c);
}
