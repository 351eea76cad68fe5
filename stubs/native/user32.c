/* 替身：Windows 的 user32.dll（operationWin.RefreshTaskbarIcon 所用）。本机没有 Windows 任务栏：
   找不到任何窗口，取矩形与发消息都不做任何事。 */
int FindWindow(const char *lpszClass, const char *lpszWindow) { return 0; }

int FindWindowEx(int hwndParent, int hwndChildAfter, const char *lpszClass, const char *lpszWindow) { return 0; }

int GetWindowRect(int hwnd, void *lpRect) { return 0; }

int SendMessage(int hwnd, int wMsg, int wParam, int lParam) { return 0; }
