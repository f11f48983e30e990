// Stand-in for the DBGraphics double-buffer helper, which no registry serves: written from how the
// menu panels use it. Drawing goes to an off-screen bitmap through g, and Render copies the bitmap
// to the screen in one step.
using System.Drawing;

public class DBGraphics
{
    private Bitmap memoryBitmap;
    private Graphics graphics;

    public Graphics g
    {
        get { return graphics; }
    }

    public bool CanDoubleBuffer()
    {
        return graphics != null;
    }

    public void CreateDoubleBuffer(Graphics g, int width, int height)
    {
        if (graphics != null)
            graphics.Dispose();
        if (memoryBitmap != null)
            memoryBitmap.Dispose();
        graphics = null;
        memoryBitmap = null;
        if (width <= 0 || height <= 0)
            return;
        memoryBitmap = new Bitmap(width, height, g);
        graphics = Graphics.FromImage(memoryBitmap);
    }

    public void Render(Graphics g)
    {
        if (memoryBitmap != null)
            g.DrawImageUnscaled(memoryBitmap, 0, 0);
    }
}
