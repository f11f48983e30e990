/* Stand-in for the Windows API entry points (user32, gdi32, kernel32, wininet) that the program
 * declares with DllImport, which do not exist under Mono: TVTrigger/App.config maps those DLL
 * names here. Each call answers plainly: the machine is connected, calls succeed, and what they
 * hand back is empty or zero. No window is touched. */
#include <stdint.h>
#include <string.h>

typedef struct { int32_t left, top, right, bottom; } RECT;
typedef struct { uint32_t cbSize, fMask; int32_t nMin, nMax; uint32_t nPage; int32_t nPos, nTrackPos; } SCROLLINFO;

/* wininet */
int InternetGetConnectedState(int32_t *flags, int32_t reserved)
{
    if (flags)
        *flags = 0x02; /* INTERNET_CONNECTION_LAN */
    return 1;
}

/* kernel32 */
int32_t GetLastError(void) { return 0; }

/* gdi32 */
void *CreateCompatibleDC(void *hdc) { return 0; }

/* user32 */
intptr_t SendMessage(void *hwnd, uint32_t msg, intptr_t wparam, intptr_t lparam) { return 0; }
int ShowWindow(void *hwnd, int32_t cmdShow) { return 0; }
int MoveWindow(void *hwnd, int32_t x, int32_t y, int32_t width, int32_t height, int repaint) { return 1; }
int UpdateWindow(void *hwnd) { return 1; }
int InvalidateRect(void *hwnd, RECT *rect, int erase) { return 1; }
int ValidateRect(void *hwnd, RECT *rect) { return 1; }
void *GetWindow(void *hwnd, uint32_t cmd) { return 0; }
int IsWindowVisible(void *hwnd) { return 0; }
void *GetWindowDC(void *hwnd) { return 0; }
int ReleaseDC(void *hwnd, void *hdc) { return 1; }
int GetScrollPos(void *hwnd, int32_t bar) { return 0; }

int GetClientRect(void *hwnd, RECT *rect)
{
    if (rect)
        memset(rect, 0, sizeof *rect);
    return 1;
}

int GetWindowRect(void *hwnd, RECT *rect)
{
    return GetClientRect(hwnd, rect);
}

int GetScrollRange(void *hwnd, int32_t bar, intptr_t *min, intptr_t *max)
{
    if (min)
        *min = 0;
    if (max)
        *max = 0;
    return 1;
}

int GetScrollInfo(void *hwnd, int32_t bar, SCROLLINFO *info)
{
    if (info)
    {
        info->nMin = info->nMax = info->nPos = info->nTrackPos = 0;
        info->nPage = 0;
    }
    return 1;
}

int SetScrollInfo(void *hwnd, int32_t bar, SCROLLINFO *info, int redraw) { return 0; }

int GetClassName(void *hwnd, char *className, int32_t maxCount)
{
    if (className && maxCount > 0)
        className[0] = 0;
    return 0;
}
