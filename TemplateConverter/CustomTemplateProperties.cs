/*
 * Edits the extra settings of a template whose single root node carries a custom group and type:
 * the default child and sibling group and type, a change-box image, and an outline style to apply
 * when the type changes. UpdateFrom first runs the base copy, then copies these settings out of a
 * Template into this editor. ApplyTo first re-keys the root node's image under the custom group
 * and type, then runs the base copy and writes the settings back, always setting RegisterOnLoad.
 * CustomGroup and CustomType are stored on the root node itself, not in fields, and setting either
 * first tries to morph that node into the custom-type flavor. Every property reads as
 * NOT_APPLICABLE and ignores writes unless SingleNode holds.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Fern;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.Views;
using Ixrorio.Views.Fern;
using System.ComponentModel;
using Ixrorio.SimpleModel.Interfaces;
using DesignByContract;

namespace Ixrorio.TemplateConverter
{
	/// <summary>
	/// A template editor. Provides a way to edit the template which defines a template/node type.
	/// </summary>
	public class CustomTemplateProperties : TemplateProperties
	{
		#region Fields
		/// <summary>
		/// Stores for the default child and sibling settings; they start empty and change only
		/// through UpdateFrom or the property setters.
		/// </summary>
		private string _defaultChildGroup = "";
		private string _defaultChildType = "";
		private string _defaultSiblingGroup = "";
		private string _defaultSiblingType = "";
		#endregion

        #region Constructors
		public CustomTemplateProperties(IMasterApp app, FernView view)
            : base(app, view)
		{
		}
		#endregion

		#region Public method
        /// <summary>
        /// TemplateEditor.SetType compares this name with the requested type to decide whether a
        /// new properties object has to be built.
        /// </summary>
        internal override string Type
        {
            get
            {
                return "Custom";
            }
        }

        /// <summary>
        /// Chooses this editor when the app has exactly one root, and that root's effective root is
        /// effectively isolated, has a DragClump of one entry, and has non-empty custom group and
        /// type; the template argument is not read. The &amp;&amp; chain stops at the first false
        /// test, so GetRoots()[0] is indexed only after RootNodeCount is known to be 1.
        /// </summary>
        internal static bool Matches(MasterApp app, Template template) {
            return app.RootNodeCount == 1 && app.GetRoots()[0].MyEffectiveRoot.IsEffectivelyIsolated 
                && app.GetRoots()[0].MyEffectiveRoot.DragClump.Count == 1
                && app.GetRoots()[0].MyEffectiveRoot.CustomGroup != "" && app.GetRoots()[0].MyEffectiveRoot.CustomType != "";
        }

        internal override void UpdateFrom(Template template) {
            base.UpdateFrom(template);
            DefaultChildGroup = template.DefaultChildGroup;
            DefaultChildType = template.DefaultChildType;
            DefaultSiblingGroup = template.DefaultSiblingGroup;
            DefaultSiblingType = template.DefaultSiblingType;
            // The template's embeddable image is unwrapped into a plain Image, or set to null when
            // the template has none.
            ChangeBoxImage = template.ChangeBoxImage != null ? template.ChangeBoxImage.Image : null;
            ApplyOutlineStyleOnChange = template.ApplyOutlineStyleOnChange;
            OutlineStyle = template.OutlineStyle;
        }

        /// <summary>
        /// UpdateImageKey runs before the base copy, so its changes to the root node and the image
        /// cache are already in place when the base copy runs.
        /// </summary>
        internal override void ApplyTo(Template template) {
            UpdateImageKey();
            base.ApplyTo(template);
            template.DefaultChildGroup = DefaultChildGroup;
            template.DefaultChildType = DefaultChildType;
            template.DefaultSiblingGroup = DefaultSiblingGroup;
            template.DefaultSiblingType = DefaultSiblingType;
            template.RegisterOnLoad = true;
            // The editor's image is re-encoded as PNG through GenerateEmbeddableImage; a null
            // image clears the template's change-box image.
            template.ChangeBoxImage = ChangeBoxImage != null ? GenerateEmbeddableImage(ChangeBoxImage) : null;
            template.ApplyOutlineStyleOnChange = ApplyOutlineStyleOnChange;
            // OutlineStyle is written only when the flag is on, so with the flag off the template
            // keeps the outline style it already had.
            if (ApplyOutlineStyleOnChange) {
                template.OutlineStyle = OutlineStyle;
            }
            // With one node carrying both a custom type and group, the content type is forced to
            // ColoredBox; otherwise ContentType stays as the base copy left it.
            if (SingleNode && CustomType != "" && CustomGroup != "") {
                template.ContentType = ContentType.ColoredBox;
            }
        }

        /// <summary>
        /// Registers the root node's current image again under the key "Group-Type" and points the
        /// node at that key; for group "Shapes" and type "Box" the key becomes "Shapes-Box". Any
        /// image already under that key is deregistered first. Nothing happens unless SingleNode
        /// holds, both custom names are non-empty and the node already has an image key.
        /// </summary>
        private void UpdateImageKey() {
            if (SingleNode && CustomGroup != "" && CustomType != "" && RootNode.ImageKey != "")
            {
                EmbeddableImage image = ImageCache.GetEmbeddableImage(RootNode.ImageKey);
                string newImageKey = CustomGroup + "-" + CustomType;
                ImageCache.DeregisterImage(newImageKey);
                ImageCache.RegisterImage(newImageKey, image);
                _app.SetImageKey(RootNode, newImageKey);
            }
        }
		#endregion
		#region Public properties

        [DisplayName("Custom Group")]
        [RefreshProperties(RefreshProperties.All)]
		[Description("A unique name used to group similar templates")]
        [Category("Custom Type")]
        public string CustomGroup
        {
			// Read from the root node on every get rather than cached here, so it follows changes
			// made to the node by other code.
			get {
                if (!SingleNode) 
                    return NOT_APPLICABLE;
                return RootNode.CustomGroup;
            }
            set
            {
                // The morph comes first so that the node can hold a custom type; the current
                // CustomType is passed with the new group, so only the group changes.
                if (SingleNode) {
                    MorphToCustom();
                    _app.SetCustomType(RootNode, value, CustomType);
                }
            }
        }

        [DisplayName("Custom Type")]
        [RefreshProperties(RefreshProperties.All)]
        [Category("Custom Type")]
		[Description("A unique name used to link the node to the original template")]
        public string CustomType
        {
			get {
                if (!SingleNode) 
                    return NOT_APPLICABLE;
                return RootNode.CustomType;
            }
            set
            {
                // The current CustomGroup is passed with the new type, so only the type changes.
                if (SingleNode) {
                    MorphToCustom();
                    _app.SetCustomType(RootNode, CustomGroup, value);
                }
            }
        }

        [Editor(typeof(CustomGroupEditor), typeof(UITypeEditor))]
        [Category("Custom Type Extension Behaviour")]
        [DisplayName("Default Child Group")]
        [Description("The group of the node created when 'Insert' is pressed. If blank, defaults to Custom Group.")]
        public string DefaultChildGroup
        {
            get
            {
                if (!SingleNode) 
                    return NOT_APPLICABLE;
                return _defaultChildGroup;
            }
            set
            {
                if (SingleNode) {
                    // The old type is checked against the new group before _defaultChildGroup is
                    // assigned. The reset goes through the DefaultChildType setter, which writes
                    // only while SingleNode holds, as it does inside this branch.
                    if (!CustomGroupManager.Contains(value,DefaultChildType)) {
                        // If the type exists in the new group, keep the type, otherwise
                        // set the type to empty so the user can select
                        DefaultChildType = "";
                    }
                    _defaultChildGroup = value;
                }
            }
        }

        [DisplayName("Default Child Type")]
        [Category("Custom Type Extension Behaviour")]
        [Editor(typeof(CustomChildTypeEditor), typeof(UITypeEditor))]
        [Description("The type of node created when 'Insert' is pressed.")]
        public string DefaultChildType
        {
            get
            {
                if (!SingleNode) return NOT_APPLICABLE;
                return _defaultChildType;
            }
            set
            {
                // Writes are dropped when SingleNode is false, so the N/A text shown in that state
                // is never stored.
                if (SingleNode) _defaultChildType = value;
            }
        }

        [Editor(typeof(CustomGroupEditor), typeof(UITypeEditor))]
        [DisplayName("Default Sibling Group")]
        [Category("Custom Type Extension Behaviour")]
        [Description("The group of the node created when 'Enter' is pressed. If blank, defaults to Custom Group.")]
        public string DefaultSiblingGroup
        {
            get
            {
                if (!SingleNode) return NOT_APPLICABLE;
                return _defaultSiblingGroup;
            }
            set
            {
                if (SingleNode) {
                    // Same rule as the child group: a type not found in the new group is cleared
                    // before the group is stored.
                    if (!CustomGroupManager.Contains(value, DefaultSiblingType))
                    {
                        // If the type exists in the new group, keep the type, otherwise
                        // set the type to empty so the user can select
                        DefaultSiblingType = "";
                    }
                    _defaultSiblingGroup = value;
                }
            }
        }

        [DisplayName("Default Sibling Type")]
        [Description("The type of node created when 'Enter' is pressed.")]
        [Editor(typeof(CustomSiblingTypeEditor), typeof(UITypeEditor))]
        [Category("Custom Type Extension Behaviour")]
        public string DefaultSiblingType
        {
            get
            {
                if (!SingleNode) return NOT_APPLICABLE;
                return _defaultSiblingType;
            }
            set
            {
                if (SingleNode) _defaultSiblingType = value;
            }
        }

        /// <summary>
        /// Held here as a plain Image. ApplyTo encodes it as PNG into the template, and UpdateFrom
        /// unwraps it back into an Image.
        /// </summary>
        [Category("Change Box Options")]
        [DefaultValue(null)]
        [Description("The image file displayed in the right click menu  & change box drop-down options.  Leave empty to use 'Image' property")]
        [Editor(typeof(ImageEditor), typeof(UITypeEditor))]
        [DisplayName("Image")]
        public Image ChangeBoxImage { get; set; }

        [DisplayName("Apply Outline Style on Change")]
        [Category("Change Box Options")]
        [Description("Whether or not the outline style should be set when changing type")]
        public bool ApplyOutlineStyleOnChange { get; set; }

        /// <summary>
        /// Stored into the template only when ApplyOutlineStyleOnChange is true at the time ApplyTo
        /// runs.
        /// </summary>
        [Description("The outline style to change to when changing type (when 'Apply Outline Style On Change')")]
        [DisplayName("Outline Style")]
        [Category("Change Box Options")]
        public OutlineStyle OutlineStyle { get; set; }
			#endregion

		#region Helpers

        /// <summary>
        /// The edit prompt is read before MorphTo and written back after it, so the node keeps the
        /// prompt it had before the morph. When CanMorphTo refuses, the node is not touched, but
        /// the calling setter still sets the custom type.
        /// </summary>
        private void MorphToCustom()
        {
            if (_app.CanMorphTo(RootNode, NodeFlavor.CustomType))
            {
                // cache text
                string currentText = RootNode.EditPrompt;
                _app.MorphTo(RootNode, NodeFlavor.CustomType);
                RootNode.EditPrompt = currentText;   
            }
        }
		#endregion


	}
}
