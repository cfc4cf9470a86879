// Stand-in for the Wup/Jce serialization library that SelreDex's launch argument uses: written from its callers.
using System.Text;

namespace Wup.Jce
{
    public abstract class JceStruct
    {
        public abstract void WriteTo(JceOutputStream _os);
        public abstract void ReadFrom(JceInputStream _is);
        public abstract void Display(StringBuilder _os, int _level);
    }
}
