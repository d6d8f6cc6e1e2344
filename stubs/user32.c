/*
 * Stand-in for Windows' user32.dll, built as User32.DLL beside ColorUtil.exe (and the tests)
 * on systems that have no user32.dll. It holds only the functions the program calls.
 * - The system cursor and the window list belong to the desktop, which is not rebuilt here:
 *   SetSystemCursor and SystemParametersInfo change nothing, and FindWindow finds no other
 *   window, so Program never goes on to SendMessage, ShowWindow or SetForegroundWindow.
 * - Low-level hooks are real: SetWindowsHookEx keeps a chain per hook type, newest first,
 *   and CallNextHookEx passes an event down it. keybd_event and mouse_event hand their event
 *   to that chain at once, on the calling thread, as Windows calls low-level hooks on the
 *   thread that installed them. Only those two functions feed the hooks here.
 */
#include <stdint.h>
#include <time.h>

#define WH_KEYBOARD_LL 13
#define WH_MOUSE_LL 14
#define KEYEVENTF_KEYUP 0x0002
#define MOUSEEVENTF_MOVE 0x0001
#define LLKHF_ALTDOWN 0x20
#define LLKHF_UP 0x80
#define WM_KEYDOWN 0x0100
#define WM_KEYUP 0x0101
#define WM_SYSKEYDOWN 0x0104
#define WM_SYSKEYUP 0x0105
#define WM_MOUSEMOVE 0x0200
#define MAX_HOOKS 64

typedef intptr_t (*HOOKPROC)(int32_t nCode, uintptr_t wParam, intptr_t lParam);

typedef struct { uint32_t vkCode, scanCode, flags, time; uintptr_t dwExtraInfo; } KBDLLHOOKSTRUCT;
typedef struct { int32_t x, y; uint32_t mouseData, flags, time; uintptr_t dwExtraInfo; } MSLLHOOKSTRUCT;

/* a hook's handle is its index + 1; seq orders the chain, the newest first */
static struct { int32_t type; HOOKPROC proc; long seq; } hooks[MAX_HOOKS];
static long lastSeq = 0;
static unsigned char keyDown[256];
static int32_t cursorX = 0, cursorY = 0;

int32_t SetSystemCursor(void *hcur, uint32_t id) { return 1; }

int32_t SystemParametersInfo(uint32_t uiAction, uint32_t uiParam, void *pvParam, uint32_t fWinIni) { return 1; }

void *FindWindow(const char *lpClassName, const char *lpWindowName) { return 0; }

void *SetWindowsHookEx(int32_t idHook, HOOKPROC lpfn, void *hmod, uint32_t dwThreadId)
{
    for (int i = 0; i < MAX_HOOKS; i++) {
        if (hooks[i].proc == 0) {
            hooks[i].type = idHook;
            hooks[i].proc = lpfn;
            hooks[i].seq = ++lastSeq;
            return (void *)(intptr_t)(i + 1);
        }
    }
    return 0;
}

int32_t UnhookWindowsHookEx(void *hhk)
{
    intptr_t i = (intptr_t)hhk - 1;
    if (i < 0 || i >= MAX_HOOKS || hooks[i].proc == 0) return 0;
    hooks[i].proc = 0;
    return 1;
}

/* calls the newest hook of the type installed before seq */
static intptr_t callHook(int32_t type, long seq, int32_t nCode, uintptr_t wParam, intptr_t lParam)
{
    int best = -1;
    for (int i = 0; i < MAX_HOOKS; i++) {
        if (hooks[i].proc && hooks[i].type == type && hooks[i].seq < seq && (best < 0 || hooks[i].seq > hooks[best].seq)) best = i;
    }
    return best < 0 ? 0 : hooks[best].proc(nCode, wParam, lParam);
}

intptr_t CallNextHookEx(void *hhk, int32_t nCode, uintptr_t wParam, intptr_t lParam)
{
    intptr_t i = (intptr_t)hhk - 1;
    if (i < 0 || i >= MAX_HOOKS) return 0;
    return callHook(hooks[i].type, hooks[i].seq, nCode, wParam, lParam);
}

static int isDown(int vk, int left, int right) { return keyDown[vk] || keyDown[left] || keyDown[right]; }

int16_t GetAsyncKeyState(int32_t vKey)
{
    int down;
    if (vKey == 0x10) down = isDown(0x10, 0xA0, 0xA1);         /* VK_SHIFT */
    else if (vKey == 0x11) down = isDown(0x11, 0xA2, 0xA3);    /* VK_CONTROL */
    else if (vKey == 0x12) down = isDown(0x12, 0xA4, 0xA5);    /* VK_MENU (Alt) */
    else down = keyDown[vKey & 0xFF];
    return down ? (int16_t)0x8000 : 0;
}

static uint32_t tickCount(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint32_t)(ts.tv_sec * 1000 + ts.tv_nsec / 1000000);
}

void keybd_event(uint8_t bVk, uint8_t bScan, uint32_t dwFlags, uintptr_t dwExtraInfo)
{
    int up = (dwFlags & KEYEVENTF_KEYUP) != 0;
    keyDown[bVk] = !up;
    int alt = GetAsyncKeyState(0x12) != 0, ctrl = GetAsyncKeyState(0x11) != 0;
    KBDLLHOOKSTRUCT s = { bVk, bScan, (up ? LLKHF_UP : 0) | (alt ? LLKHF_ALTDOWN : 0), tickCount(), dwExtraInfo };
    uintptr_t msg = (alt && !ctrl) ? (up ? WM_SYSKEYUP : WM_SYSKEYDOWN) : (up ? WM_KEYUP : WM_KEYDOWN);
    callHook(WH_KEYBOARD_LL, lastSeq + 1, 0, msg, (intptr_t)&s);
}

/* relative moves (MOUSEEVENTF_MOVE) and the down / up of the left, right and middle buttons */
void mouse_event(uint32_t dwFlags, uint32_t dx, uint32_t dy, uint32_t dwData, uintptr_t dwExtraInfo)
{
    static const uint32_t buttons[][2] = {
        { 0x0002, 0x0201 }, { 0x0004, 0x0202 },    /* left down, up: WM_LBUTTONDOWN, WM_LBUTTONUP */
        { 0x0008, 0x0204 }, { 0x0010, 0x0205 },    /* right */
        { 0x0020, 0x0207 }, { 0x0040, 0x0208 } };  /* middle */
    if (dwFlags & MOUSEEVENTF_MOVE) {
        cursorX += (int32_t)dx;
        cursorY += (int32_t)dy;
    }
    MSLLHOOKSTRUCT s = { cursorX, cursorY, 0, 0, tickCount(), dwExtraInfo };
    if (dwFlags & MOUSEEVENTF_MOVE) callHook(WH_MOUSE_LL, lastSeq + 1, 0, WM_MOUSEMOVE, (intptr_t)&s);
    for (int i = 0; i < 6; i++) {
        if (dwFlags & buttons[i][0]) callHook(WH_MOUSE_LL, lastSeq + 1, 0, buttons[i][1], (intptr_t)&s);
    }
}
