/* Stand-in for Windows' user32.dll, which Hotkeys.GlobalHotkey calls; built as libuser32.so
 * so that Mono finds it. It accepts every hotkey registration; no key press reaches the
 * program through it. */
int RegisterHotKey(void *hWnd, int id, unsigned int fsModifiers, unsigned int vk)
{
    return 1;
}
