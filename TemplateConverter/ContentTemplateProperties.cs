/*
 * Keeps one content-type value that reads and writes only while SingleNode is true, and copies it
 * to and from a Template after the base class has copied its own settings.
 */
using System;
using System.ComponentModel;
using Ixrorio.App;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Views.Fern;

namespace Ixrorio.TemplateConverter{

	public class ContentTemplateProperties : TemplateProperties {
		ContentType _contentType;

		public ContentTemplateProperties(IMasterApp app, FernView view) : base(app, view) {}

		override internal string Type {
			get { return "Content"; }
		}

		internal static bool Matches(MasterApp app, Template template) {
			// The && short-circuits, so GetRoots()[0] is indexed only after RootNodeCount is
			// confirmed to be exactly 1.
			return app.RootNodeCount == 1 && app.GetRoots()[0].MyEffectiveRoot.IsEffectivelyIsolated &&
				template.ContentType != ContentType.None && template.ContentType != ContentType.Unknown;
		}

		[Description("The content contained in the box")]
		[DisplayName("Content Type")]
		[Category("Content")]
		public ContentType ContentType {
			// When SingleNode is false, reads give None and writes are dropped, but the earlier
			// stored value stays in _contentType.
			get { return SingleNode ? _contentType : ContentType.None;	}
			set {
				if (SingleNode) _contentType = value;
			}
		}

		internal override void ApplyTo(Template template) {
			base.ApplyTo(template);
			template.ContentType = ContentType;
		}

		internal override void UpdateFrom(Template template) {
			base.UpdateFrom(template);
			// This goes through the property setter, so nothing is stored unless SingleNode is
			// true.
			ContentType = template.ContentType;
		}
	}
}
