/*
 * Keeps a list view and its LargeImageList in step with a Presentation model, in both directions.
 * Presentation events for add, remove, move, new deck and selection edit the view items and
 * thumbnails. View events for drag reordering and selection are written back to the model. The
 * rule kept throughout is that the item at position i uses image i and shows the text i+1,
 * restored by UpdateListViewItems after every structural change. The updatingSelectedIndex flag
 * stops a selection made from the model from being echoed back to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using Ixrorio.PowerPoint.Model;
using Ixrorio.PowerPoint.Properties;


namespace Ixrorio.PowerPoint.View
{
  /// <summary>
  /// This class is responsible for the actual display work of the PowerPoint control
  /// </summary>
  public class DisplayController
  {
    private Presentation _presentation;
    private PowerPointListView _view;

    /// <summary>
    /// The presentation model for this controller.
    /// </summary>
    public Presentation Presentation
    {
      get { return _presentation; }

      set
      {
        _presentation = value;

        // Per-slide SlideChanged handlers are not attached here but as each slide is added, and
        // they are detached when it is removed.
        _presentation.SlideAdded += Presentation_SlideAdded;
        _presentation.SlideRemoved += Presentation_SlideRemoved;
        _presentation.SlideIndexChanged += Presentation_SlideIndexChanged;
        _presentation.NewPresentation += Presentation_New;
        _presentation.SelectedIndexChanged += Presentation_SelectedIndexChanged;
      }
    }

    /// <summary>
    /// The PowerPoint list view component for this controller.
    /// </summary>
    public PowerPointListView View
    {
      get { return _view; }

      set 
      {
        _view = value;

        _view.ItemIndexChanged += View_ItemIndexChanged;
        _view.SelectedIndexChanged += View_SelectedIndexChanged;

        // The empty-view background, such as the add-slide prompt, is saved so it can be restored
        // whenever the list becomes empty.
        _viewBackgroundImage = View.BackgroundImage;
      }

    }

    public PowerPointControl Control { get; set; }

    private Image _viewBackgroundImage { get; set; }

    /// <summary>
    /// Handles the SlideAdded Event
    /// </summary>
    /// <param name="sender">The firer of this event; A presentation</param>
    /// <param name="args">The event args containing the new slide and its index</param>
    private void Presentation_SlideAdded(object sender, SlideEventArgs args)
    {
      args.Slide.SlideChanged += SlideChanged;

      Image slideThumbnail = args.Slide.Thumbnail;

      int newIndex = args.Index;

      // The thumbnail is inserted first so that image newIndex exists when the item is created
      // pointing at it; the renumbering afterwards fixes the indices of the shifted items.
      InsertImage(slideThumbnail, newIndex);

      ListViewItem addedItem = View.Items.Insert(newIndex, "", newIndex);
      addedItem.EnsureVisible();

      UpdateListViewItems();
    }

    /// <summary>
    /// Handles the SlideRemoved event
    /// </summary>
    /// <param name="sender">This parameter is not used.</param>
    /// <param name="e">The event args.</param>
    private void Presentation_SlideRemoved(object sender, SlideEventArgs e)
    {
      e.Slide.SlideChanged -= SlideChanged;

      // The item and its image are removed at the same index so the two parallel lists stay
      // aligned.
      View.Items.RemoveAt(e.Index);

      View.LargeImageList.Images.RemoveAt(e.Index);

      UpdateListViewItems();
    }

    private void Presentation_New ()
    {
      View.Items.Clear();
      View.LargeImageList.Images.Clear();

      UpdateListViewItems();
    }

    /// <summary>
    /// Handles the SelectedIndexChangedEvent for the Presentation control.
    /// Updates the selected item of the view.
    /// </summary>
    private void Presentation_SelectedIndexChanged(object sender, EventArgs args)
    {
      // An index of -1 means no slide is selected, and the view is left as it is.
      if (Presentation.SelectedIndex != -1)
      {
        // Setting Selected raises the view's SelectedIndexChanged; the flag keeps that handler
        // from writing the same value back into the model.
        updatingSelectedIndex = true;
        View.Items[Presentation.SelectedIndex].Selected = true;
        updatingSelectedIndex = false;
      }
    }

    private bool updatingSelectedIndex;

    /// <summary>
    /// Handles the SelectedIndexChangedEvent of the ListView object.
    /// Updates the SelectedIndex property of the Presentation object.
    /// </summary>
    private void View_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!updatingSelectedIndex)
        Presentation.SelectedIndex = View.SelectedIndex;
    }
    
    /// <summary>
    /// Handles the ItemIndexChanged event of the View object.
    /// Updates the Presentation object to reflect the new slide index.
    /// </summary>
    private void View_ItemIndexChanged(object sender, ItemIndexChangedEventArgs args)
    {
      // The drag has already moved the item in the view, so the slide is looked up at the model's
      // old position, PreviousIndex, and moved to the item's new index. The model's
      // SlideIndexChanged then moves the thumbnail.
      Presentation.SetSlideIndex(Presentation[args.PreviousIndex], args.Item.Index);
    }

    /// <summary>
    /// Handles the SlideIndexChanged event of the Presentation object.
    /// </summary>
    private void Presentation_SlideIndexChanged(object sender, SlideIndexChangedEventArgs args)
    {
      // The thumbnail moves from the old index to the new one: moving 0 to 2 in A, B, C removes A
      // to give B, C, then inserts it at 2 to give B, C, A.
      Image image = View.LargeImageList.Images[args.PreviousIndex];

      View.LargeImageList.Images.RemoveAt(args.PreviousIndex);

      InsertImage(image, args.Index);

      UpdateListViewItems();
    }

    /// <summary>
    /// Handles the SlideChanged event by redrawing the affected view item.
    /// </summary>
    private void SlideChanged(object sender, SlideEventArgs args)
    {
      // The sender is the slide itself, and args.Index is its component index, which matches its
      // list position.
      Slide slide = sender as Slide;

      int index = args.Index;

      Image slideThumbnail = slide.Thumbnail;

      // The old thumbnail is replaced by removing it and inserting the fresh one at the same
      // index; the item's ImageIndex stays valid, so no renumbering is needed.
      View.LargeImageList.Images.RemoveAt(index);

      InsertImage(slideThumbnail, index);
      View.Invalidate(); // Mono's list view does not repaint when its image list changes

      Control.UpdateSlideOptions();
    }


    /// <summary>
    /// Ensures that all ListViewItems are in the proper order and are tied to the correct image
    /// in the map.
    /// </summary>
    private void UpdateListViewItems()
    {
      foreach (ListViewItem item in View.Items)
      {
        // ImageIndex is tied to the position, and the label is one-based, so item 0 reads "1".
        item.ImageIndex = item.Index;
        item.Text = (item.Index + 1).ToString();
      }

      View.BackgroundImage = View.Items.Count > 0 ? null : _viewBackgroundImage;
    }

    /// <summary>
    /// Inserts an image at a position using only RemoveAt, Add and AddRange. Images from index to
    /// the end are moved, last first, into bump. The new image is added, then bump is appended in
    /// its original order. With 4 images and index 1, bump holds images 1, 2 and 3, and the result
    /// is 0, new, 1, 2, 3. When index equals the count, bump is empty and the image is simply
    /// appended.
    /// </summary>
    private void InsertImage(Image image, int index)
    {
      int imagesCount = View.LargeImageList.Images.Count;

      Image[] bump = new Image[imagesCount - index];
      for (int fromIndex = imagesCount - 1, toIndex = (imagesCount - index) - 1; fromIndex >= index; fromIndex--, toIndex--)
      {
        bump[toIndex] = View.LargeImageList.Images[fromIndex];
        View.LargeImageList.Images.RemoveAt(fromIndex);
      }

      View.LargeImageList.Images.Add(image);

      View.LargeImageList.Images.AddRange(bump);
    }

    public void SetTheme(string path)
    {
      _presentation.SetTheme(path);
    }
  }
}
