/*
 * Extends the root ResultBlock of a recognised page with the source bitmap, its rotation in
 * degrees, the template's name and a matched flag. GetFieldByName scans only the direct children,
 * by each field's Original value. Save writes the matched flag and then the base block's data into
 * the same tag.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using TORLATIX.Tools;
using TORLATIX.Tools.Logs;
using TORLATIX.Tools.Collections;
using TORLATIX.Tools.Xml;
using System.Drawing.Imaging;

namespace TORLATIX.Objects {
	[Serializable]
  public class RecognitionResult : ResultBlock {
		readonly Bitmap _image;
		readonly bool _allowNewBehaviour;
		private readonly string _templateName;
		private readonly int _rotation;

		public Bitmap Image { get { return _image; } }
		public bool AllowNewBehaviour { get { return _allowNewBehaviour; } }

    /// <summary>
    /// Starts true, so a result counts as matched unless it is explicitly cleared.
    /// </summary>
    bool _matched = true;
		public bool Matched { get { return _matched; } set {_matched = value;} }
    public string TemplateName { get {return _templateName; }}
    public int Rotation { get{ return _rotation; } }


    public RecognitionResult(WorkTemplate template, Bitmap image, int rotationInDegrees, bool allowNewBehaviour)
      : base(template) {
			_templateName = template.Name;
			_image = image;
      _rotation = rotationInDegrees;
    	_allowNewBehaviour = allowNewBehaviour;
    }

		public ResultBlock GetFieldByName(string fieldName) {
			// Compares Original rather than Name, which Find uses, and looks one level deep only;
			// the first hit wins.
			foreach(ResultBlock rb in Blocks)
				if(rb.Field.Original == fieldName)
					return rb;
			return null;
		}

    public override void Save(SimpleXmlTag tag) {
      tag.Set("matched", _matched);
      base.Save(tag);
    }


  }
}
