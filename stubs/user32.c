/* Stand-in for DestroyIcon of Windows' user32.dll, for Mono on Linux (see README).
   Under Mono, Bitmap.GetHicon() hands out a libgdiplus image that Icon.FromHandle copies,
   so destroying the icon handle means disposing of that image. */
extern int GdipDisposeImage(void *image);

int DestroyIcon(void *hIcon)
{
    return GdipDisposeImage(hIcon) == 0;
}
