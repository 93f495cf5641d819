using System;
using System.Drawing;
using System.IO;
using System.Linq;
using DesignByContract;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Xunit;

namespace Ixrorio.Tests
{
	public class FileFormatDetailsTests
	{
		const string Prefix = "@DocFormat ";

		[Fact]
		public void ShortAndLongHeadersParseAndWriteBack()
		{
			var shortForm = new FileFormatDetails("@DocFormat 100.03", Prefix);
			Assert.True(shortForm.Valid);
			Assert.True(shortForm.BackTo.IsEqual(shortForm.Format));
			Assert.Equal("@DocFormat 100.03", shortForm.ToString());

			string header = "@DocFormat 100.03 backto 100.01 usesfuturefeaturesfrom 100.02";
			var longForm = new FileFormatDetails(header, Prefix);
			Assert.True(longForm.Valid);
			Assert.Equal(header, longForm.ToString());
			Assert.True(longForm.CanBeLoadedBy(new FileFormat(100, 1)));
			Assert.False(longForm.CanBeLoadedBy(new FileFormat(99, 9)));
			Assert.True(longForm.UsesFutureFeatures());
			Assert.False(shortForm.UsesFutureFeatures());
		}

		[Theory]
		[InlineData("@DocFormat 2.x")]
		[InlineData("#Other 2.16")]
		[InlineData("@DocFormat 2.16 backto 2.15")]
		[InlineData("@DocFormat 2.15 backto 2.16 usesfuturefeaturesfrom 2.16")]
		public void MalformedOrInconsistentHeadersAreNotValid(string header)
		{
			Assert.False(new FileFormatDetails(header, Prefix).Valid);
		}
	}

	public class StylesAndImagesTests
	{
		[Fact]
		public void ImageCacheRegistersOnceDeregistersAndPersistsEmbeddables()
		{
			string name = "cache-test-" + Guid.NewGuid();
			var image = new EmbeddableImage(new Bitmap(10, 10));
			ImageCache.RegisterImage(name, image);
			Assert.Same(image, ImageCache.GetEmbeddableImage(name));
			Assert.Throws<ContractException>(() => ImageCache.RegisterImage(name, new Bitmap(2, 2)));
			Assert.False(string.IsNullOrEmpty(ImageCache.ToPersistance(name)));

			ImageCache.DeregisterImage(name);
			Assert.False(ImageCache.ContainsImage(name));
			ImageCache.RegisterImage(name, new Bitmap(2, 2));
			Assert.Null(ImageCache.GetEmbeddableImage(name));
			Assert.Equal(2, ImageCache.GetImage(name).Width);
			ImageCache.DeregisterImage(name);
		}

		[Fact]
		public void ImageKeyFollowsTheFileItWasMadeFrom()
		{
			string path = Path.GetTempFileName();
			File.SetLastWriteTimeUtc(path, new DateTime(2020, 1, 1));
			string key = ImageCache.GetValidImageKey(path);
			File.SetLastWriteTimeUtc(path, new DateTime(2021, 1, 1));
			Assert.NotEqual(key, ImageCache.GetValidImageKey(path));
			Assert.StartsWith(Path.GetFileName(path), key);
			File.Delete(path);
		}

		[Fact]
		public void EmbeddableImageKeepsPictureAndTextWithinItsAreaLimit()
		{
			var large = new EmbeddableImage(new Bitmap(2000, 1000));
			Assert.True(large.Image.Width * large.Image.Height <= EmbeddableImage.DEFAULT_RESOLUTION);
			Assert.InRange(large.Image.Width / (double)large.Image.Height, 1.99, 2.01);
			using (var decoded = Image.FromStream(new MemoryStream(Convert.FromBase64String(large.AsString()))))
				Assert.Equal(large.Image.Size, decoded.Size);

			var small = new EmbeddableImage(new Bitmap(40, 30));
			var copy = new EmbeddableImage(small.ImageFormat, small.AsString());
			Assert.Equal(new Size(40, 30), copy.Image.Size);
		}

		[Fact]
		public void QuoteTextEscapesForScripts()
		{
			Assert.Equal("\"a\\\\b \\\"c\\\"\\r\\n\\td\"", Constants.QuoteText("a\\b \"c\"\r\n\td"));
		}
	}
}
