/* 替身：打印机厂商的图片打印 SDK kymasf_sdk.dll（PrintImage 所用）。masf_sdk_verify 是授权校验，总是拒绝；
   config_read 能读取指定文件时回答 0，否则 2；打印调用是打印机设备：每次调用向工作目录的
   kymasf_spool.log 追加一行（调用、端口、图片尺寸、打印尺寸、字节数）。 */
#include <stdio.h>

static void spool(const char *call, const char *port, int w, int h, int pw, int ph, long bytes)
{
    FILE *f = fopen("kymasf_spool.log", "a");
    if (!f) return;
    fprintf(f, "%s port=%s image=%dx%d print=%dx%d bytes=%ld\n", call, port ? port : "", w, h, pw, ph, bytes);
    fclose(f);
}

int masf_sdk_verify(const char *appId, const char *appSecret, const char *licence) { return 1; }

int config_read(const char *configPath)
{
    FILE *f = fopen(configPath, "r");
    if (!f) return 2;
    fclose(f);
    return 0;
}

int convert_image_esc_print_usb(const unsigned char *img, const char *usb, int w, int h, int pw, int ph)
{
    spool("convert_image_esc_print_usb", usb, w, h, pw, ph, (long)w * h * 3);
    return 0;
}

int convert_image_esc_print_net(const unsigned char *img, const char *addr, int port, int w, int h, int pw, int ph)
{
    spool("convert_image_esc_print_net", addr, w, h, pw, ph, (long)w * h * 3);
    return 0;
}

int convert_image_tsc_print_usb(const char *path, int x, int y, const char *usb, const char *brand, const char *model, const char *type)
{
    spool("convert_image_tsc_print_usb", usb, 0, 0, x, y, 0);
    return 0;
}

int convert_image_tsc_print_net(const char *path, int x, int y, const char *brand, const char *model, const char *type, const char *addr, int port)
{
    spool("convert_image_tsc_print_net", addr, 0, 0, x, y, 0);
    return 0;
}

int dual_command_convert_print_usb(const char *usb, const char *cmd, int size, const char *brand, const char *model, const char *type)
{
    spool("dual_command_convert_print_usb", usb, 0, 0, 0, 0, size);
    return 0;
}

int dual_command_convert_print_net(const char *cmd, int size, const char *brand, const char *model, const char *type, const char *addr, int port)
{
    spool("dual_command_convert_print_net", addr, 0, 0, 0, 0, size);
    return 0;
}
