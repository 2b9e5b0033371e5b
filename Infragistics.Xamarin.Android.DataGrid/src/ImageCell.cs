/*
 * Shows one bitmap that is loaded in the background from a URL, an app drawable, an embedded
 * assembly resource, or an app asset. LoadImage cancels any pending load, clears and hides the
 * current image, and starts a retrieval unless the path is empty. RetrieveImageAsync decodes on
 * the thread pool. The continuation set up in StartImageRetrieve then posts the bitmap to the UI
 * thread, where it replaces the old one and restores alpha to ModelOpacity. Each load has its own
 * CancellationTokenSource in _cts, so a superseded load recycles its bitmap instead of showing it.
 * _disposed stops results from being posted after disposal.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Widget;
using Android.Graphics;

using System;
using System.Threading;
using System.Threading.Tasks;
using Java.Net;
using System.Reflection;
using System.IO;

namespace Infragistics.Controls.Grids
{
    internal class ImageCell : GridCellBase
    {
        private ImageView _imageView;
        private AssetManager _assetManager;

        private CellContentHorizontalAlignment _horzAlignment = CellContentHorizontalAlignment.Center;
        private CellContentVerticalAlignment _vertAlignment = CellContentVerticalAlignment.Stretch;

        private string _activeResource;
        private Context _context;
        /// <summary>
        /// Alpha applied to the image view once a loaded bitmap is shown; it is read at display
        /// time, so the latest value wins.
        /// </summary>
        private double _modelOpacity = 1;

        /// <summary>
        /// Source for the load in progress; it is replaced on each start and cancelled and cleared
        /// by CancelPendingLoad.
        /// </summary>
        private CancellationTokenSource _cts;
        /// <summary>
        /// Set in Dispose and read by the load continuation on a pool thread.
        /// </summary>
        private bool _disposed;

        public ImageCell(Context context) : base(context)
        {
            _context = context;
            _assetManager = context.Resources.Assets;
            _imageView = new ImageView(context);
            // FitCenter scales the bitmap to fit the view while keeping its aspect ratio.
            _imageView.SetScaleType(ImageView.ScaleType.FitCenter);
            AddView(_imageView);
        }

        public ImageView ImageView 
        {  
            get { return _imageView; }
        }

        public double ModelOpacity 
        {  
            get { return _modelOpacity; }
            set { _modelOpacity = value; }
        }

        /// <summary>
        /// CancelPendingLoad runs first and already removes the current bitmap, so a null or empty
        /// path leaves the cell blank.
        /// </summary>
        public void LoadImage(string path , ImageResourceType resourceType)
        {
            CancelPendingLoad();
            // Alpha 0 keeps the view invisible until the new bitmap is posted and its alpha is
            // restored.
            _imageView.Alpha = 0;            

            if (path == null || path.Length == 0)
            {
                CleanImageView(_imageView);
                return;
            }

            if (path.Equals(_activeResource))
                return;

            StartImageRetrieve(path, resourceType);
        }

        /// <summary>
        /// Only handles a BitmapDrawable; any other drawable is left in place. The drawable is
        /// detached before its bitmap is recycled, so the view never draws a recycled bitmap.
        /// </summary>
        private void CleanImageView(ImageView imageView)
        {
            BitmapDrawable currentBitmapDrawable = imageView.Drawable as BitmapDrawable;

            if (currentBitmapDrawable == null)
                return;

            imageView.SetImageDrawable(null);

            Bitmap currentBitmap = currentBitmapDrawable.Bitmap;

            if (currentBitmap == null)
            {
                currentBitmapDrawable.Dispose();
                return;
            }

            currentBitmapDrawable.Dispose();

            currentBitmap.Recycle();
            currentBitmap.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _disposed = true;
        }

        private void StartImageRetrieve(string path , ImageResourceType resourceType)
        {
            _activeResource = path;
            // A fresh source per load means cancelling an earlier load cannot cancel this one.
            _cts = new CancellationTokenSource();
            var token = _cts.Token;

            RetrieveImageAsync(path, _assetManager, resourceType, token)
            .ContinueWith(t =>
            {
                // The continuation always runs, so the bitmap of a cancelled load is recycled here.
                if (token.IsCancellationRequested)
                {
                    // Result is read only on successful completion, because reading Result of a
                    // faulted or cancelled task throws.
                    var dropped = t.Status == TaskStatus.RanToCompletion ? t.Result : null;
                    if (dropped != null)
                    {
                        dropped.Recycle();
                        dropped.Dispose();
                    }
                    return;
                }
                try
                {
                    var bitmap = t.Result;
                    if (_disposed)
                        return;
                    // Post runs the update on the UI thread, which is the only thread allowed to
                    // change the view.
                    _imageView.Post(() =>
                    {
                        // Checked again because the load may be cancelled between posting and
                        // running.
                        if (token.IsCancellationRequested)
                        {
                            if (bitmap != null)
                            {
                                bitmap.Recycle();
                                bitmap.Dispose();
                                bitmap = null;
                            }

                            return;
                        }

                        // The previous bitmap is released before the new one is set.
                        CleanImageView(_imageView);

                        _imageView.SetImageBitmap(bitmap);
                        _imageView.Alpha = (float)ModelOpacity;

                    });
                }
                catch (Exception ex) { }

            });
        }

        /// <summary>
        /// Lowercases the name and strips one known image extension, because Android drawable
        /// resource names are lowercase with no extension. Example: "Logo.PNG" becomes "logo" and
        /// "photo.jpeg" becomes "photo". A name with any other extension, such as "a.webp", is only
        /// lowercased.
        /// </summary>
        private string Resourcify(string name)
        {
            name = name.ToLower();

            if (name.EndsWith(".png")
                || name.EndsWith(".jpg")
                || name.EndsWith(".gif")
                || name.EndsWith(".tif")
                || name.EndsWith(".bmp"))
            {
                name = name.Substring(0, name.Length - 4);
                return name;
            }
            else if (name.EndsWith(".jpeg") || name.EndsWith(".tiff"))
            {
                name = name.Substring(0, name.Length - 5);
            }

            return name;
        }

        /// <summary>
        /// Runs the blocking work on the thread pool. Returns null when the resource is not found,
        /// when cancellation is seen before decoding, or when any exception is thrown.
        /// </summary>
        async Task<Bitmap> RetrieveImageAsync(string path, AssetManager assets , ImageResourceType resourceType, CancellationToken token)
        {
            return await Task.Run<Bitmap>(() =>
            {
                Stream imageStream = null;

                try
                {
                    if (resourceType == ImageResourceType.RemoteResource)
                    {
                        // Opens a blocking network stream; the finally block closes it.
                        imageStream = new URL(path).OpenStream();

                        if (imageStream != null && !token.IsCancellationRequested)
                            return BitmapFactory.DecodeStream(imageStream);

                    }
                    else if (resourceType == ImageResourceType.LocalResource)
                    {
                        // Tries the path as given first, then the Resourcify form. A result of 0
                        // means there is no such drawable.
                        int resId = _context.Resources.GetIdentifier(path, "drawable", _context.PackageName);
                        if (resId == 0)
                            resId = _context.Resources.GetIdentifier(Resourcify(path), "drawable", _context.PackageName);

                        if (resId == 0)
                            return null;

                        if (!token.IsCancellationRequested)
                        {
                            var imageOptions = new BitmapFactory.Options();
                            return BitmapFactory.DecodeResource(_context.Resources, resId);
                        }
                            
                    }
                    else if (resourceType == ImageResourceType.EmbeddedResource)
                    {
                        // Searches all loaded assemblies except dynamic ones, on which
                        // GetManifestResourceStream is not supported. Decodes the first stream
                        // found under the path.
                        foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                        {

                            if (!assembly.IsDynamic)
                            {
                                Stream stream = assembly.GetManifestResourceStream(path);
                                if (stream != null && !token.IsCancellationRequested)
                                    return BitmapFactory.DecodeStream(stream);
                            }

                        }

                        return null;
                    }
                    else
                    {
                        // Any other resource type is treated as a file under the app's assets.
                        if (!token.IsCancellationRequested)
                            imageStream = assets.Open(path);

                        if (!token.IsCancellationRequested)
                            return BitmapFactory.DecodeStream(imageStream);
                    }
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    // Closes the remote or asset stream on every exit path, including after an
                    // exception.
                    if (imageStream != null)
                    {
                        imageStream.Close();
                        imageStream.Dispose();
                        imageStream = null;
                    }
                }

                return null;
            });
        }

        /// <summary>
        /// Also public, so a cell can be cleared without starting a new load. The active path is
        /// reset to empty.
        /// </summary>
        public void CancelPendingLoad()
        {
            CleanImageView(_imageView);

            if (_cts != null)
            {
                _cts.Cancel();
                _cts = null;
            }
            _activeResource = "";
        }

        public void SetImageHorizontalAlignment(CellContentHorizontalAlignment alignment)
        {
            _horzAlignment = alignment;
        }

        public void SetImageVerticalAlignment(CellContentVerticalAlignment alignment)
        {
            _vertAlignment = alignment;
        }

        /// <summary>
        /// The image fills the padded content area, and the placeholder bar is positioned in that
        /// same area.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            int width = MeasureSpec.GetSize(widthMeasureSpec) - (PaddingRight + PaddingLeft);
            int height = MeasureSpec.GetSize(heightMeasureSpec) - (PaddingTop + PaddingBottom);

            int top = PaddingTop;
            int left = PaddingLeft;

            MeasureView(_imageView, left, top, width, height);

            MeasurePlaceholder(left, top, width, height);
        }

        internal override bool IsPlaceholderSupported
        {
            get
            {
                return true;
            }
        }
     
    }
}
