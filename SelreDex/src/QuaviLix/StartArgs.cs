/*
 * Holds the player's start-up arguments (a URL, a type, a volume and a client type) and moves them
 * to and from the Jce stream format through WriteTo and ReadFrom. Display gives a readable dump of
 * the same four fields, and every method uses tags 0 to 3 in the same order.
 */
using System.Text;
using Wup;
using Wup.Jce;

namespace QuaviLix
{
    public sealed class StartArgs : JceStruct
    {
        public string sUrl
        {
            get { return _sUrl; }
            set { _sUrl = value; }
        }
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        public int iVolume
        {
            get { return _iVolume; }
            set { _iVolume = value; }
        }
        public int iHyAudioClientType
        {
            get { return _iHyAudioClientType; }
            set { _iHyAudioClientType = value; }
        }
        
        private string _sUrl="";
        private int _iType;
        private int _iVolume;
        private int _iHyAudioClientType;
        /// <summary>
        /// Each tag number identifies its field on the wire. WriteTo and ReadFrom must keep the
        /// same number for the same field, or values end up in the wrong property.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(sUrl, 0, false);
            _os.Write(iType, 1);
            _os.Write(iVolume, 2);
            _os.Write(iHyAudioClientType, 3);
        }
        public override void ReadFrom(JceInputStream _is)
        {
            sUrl = (string)_is.Read(sUrl, 0, false);
            iType = (int)_is.Read(iType, 1, false);
            iVolume = (int)_is.Read(iVolume, 2, false);
            iHyAudioClientType = (int)_is.Read(iHyAudioClientType, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(sUrl, "sUrl");
            _ds.Display(iType, "iType");
            _ds.Display(iVolume, "iVolume");
            _ds.Display(iHyAudioClientType, "iHyAudioClientType");
        }   
    }
}
