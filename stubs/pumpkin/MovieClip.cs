// Stand-in for uniSWF's MovieClip. A linkage "file.swf:Symbol" is read from an uncompressed SWF, taking only
// DefineEditText, DefineSprite with its PlaceObject2 tags and SymbolClass: each instance placed on the symbol's
// sprite by character and name alone becomes a child of that name. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using pumpkin.text;

namespace pumpkin.display
{
    public class MovieClip : DisplayObjectContainer
    {
        public MovieClip() { }

        public MovieClip(string linkage)
        {
            string[] parts = linkage.Split(':');
            byte[] swf = File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, parts[0]));

            int readU16(int at)
            {
                return swf[at] | swf[at + 1] << 8;
            }
            string readString(ref int at)
            {
                int end = Array.IndexOf(swf, (byte)0, at);
                string text = Encoding.UTF8.GetString(swf, at, end - at);
                at = end + 1;
                return text;
            }
            int readTag(ref int at, out int length)
            {
                int header = readU16(at);
                at += 2;
                length = header & 0x3f;
                if (length == 0x3f)
                {
                    length = BitConverter.ToInt32(swf, at);
                    at += 4;
                }
                return header >> 6;
            }

            HashSet<int> texts = new HashSet<int>();
            Dictionary<int, int> sprites = new Dictionary<int, int>();
            int symbol = -1;
            int rectBits = 5 + 4 * (swf[8] >> 3);
            for (int at = 8 + (rectBits + 7) / 8 + 4, code = -1, length; code != 0; at += length)
            {
                code = readTag(ref at, out length);
                if (code == 37)
                {
                    texts.Add(readU16(at));
                }
                else if (code == 39)
                {
                    sprites[readU16(at)] = at + 4;
                }
                else if (code == 76)
                {
                    for (int i = 0, entry = at + 2; i < readU16(at); i++)
                    {
                        int id = readU16(entry);
                        entry += 2;
                        if (readString(ref entry) == parts[1])
                        {
                            symbol = id;
                        }
                    }
                }
            }

            for (int at = sprites[symbol], code = -1, length; code != 0; at += length)
            {
                code = readTag(ref at, out length);
                if (code == 26 && (swf[at] & 0xfe) == 0x22)
                {
                    int name = at + 5;
                    DisplayObject child = texts.Contains(readU16(at + 3)) ? new TextField() : new MovieClip();
                    child.name = readString(ref name);
                    addChild(child);
                }
            }
        }
    }
}
