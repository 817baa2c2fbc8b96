/*
 * Reads a width and height from a string-keyed dictionary, parsing each value's text as an integer
 * and ignoring any other keys.
 */
using System.Collections.Generic;

public class TSourceSize
{
    public int w;
    public int h;

    /// <summary>
    /// A missing "w" or "h" leaves that field at 0; a non-integer value makes int.Parse throw.
    /// </summary>
    public TSourceSize(IDictionary<string,object> frameData)
    {
        foreach (var key in frameData.Keys)
        {
            switch (key)
            {
                case "w":
                    w = int.Parse (frameData [key].ToString ());
                    break;
                case "h":
                    h = int.Parse (frameData [key].ToString ());
                    break;
            }
        }
    }
}
