using System;


/// <summary>
/// Панель настроек.
/// <para>Вспомогательные методы для создания элементов управления и работы с ними.</para>
/// </summary>
public partial class SettingsPanel : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Создает новый экземпляр <see cref="System.Windows.Forms.Timer"/>
    /// </summary>
    internal static System.Windows.Forms.Timer CreateTimer()
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        return timer;
    }
    
    /// <summary>
    /// Создает новый экземпляр <see cref="System.Windows.Forms.ToolTip"/>
    /// </summary>
    internal static System.Windows.Forms.ToolTip CreateToolTip()
    {
        System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
        return toolTip;
    }
    
    /// <summary>
    /// Обработка всплывающих подсказок
    /// </summary>
    internal static void AddToolTipPopupHandler(System.Windows.Forms.ToolTip toolTip, System.Windows.Forms.PopupEventHandler handler)
    {
        // Each call adds another subscription, so the same handler registered twice runs twice for
        // each popup.
        toolTip.Popup += handler;
    }
    
    /// <summary>
    /// Установка значения, связанного с таймером
    /// </summary>
    internal static void SetTimerTag(System.Windows.Forms.Timer timer, object tag)
    {
        timer.Tag = tag;
    }
    
    /// <summary>
    /// Установка интервала срабатывания события
    /// </summary>
    internal static void SetTimerInterval(System.Windows.Forms.Timer timer, int interval)
    {
        // The interval is in milliseconds and must be at least 1, otherwise
        // ArgumentOutOfRangeException is thrown.
        timer.Interval = interval;
    }
    
    /// <summary>
    /// Обработка события срабатывания таймера
    /// </summary>
    internal static void AddTimerTickHandler(System.Windows.Forms.Timer timer, System.EventHandler handler)
    {
        // Each call adds another subscription, so calling twice with the same handler makes it run
        // twice per tick. Ticks are raised on the UI thread.
        timer.Tick += handler;
    }
    
    /// <summary>
    /// Доступ к элементам управления на панели инструментов
    /// </summary>
    internal static System.Windows.Forms.ToolStripItemCollection GetToolStripItems(System.Windows.Forms.ToolStrip toolStrip)
    {
        System.Windows.Forms.ToolStripItemCollection items = toolStrip.Items;
        return items;
    }
    
    /// <summary>
    /// Доступ к отдельному элементу управления на панели инструментов
    /// </summary>
    internal static System.Windows.Forms.ToolStripItem GetToolStripItemAt(System.Windows.Forms.ToolStripItemCollection items, int index)
    {
        // Throws ArgumentOutOfRangeException when the index is outside 0..Count - 1.
        System.Windows.Forms.ToolStripItem item = items[index];
        return item;
    }
    
    /// <summary>
    /// Доступ к коллекции иконок
    /// </summary>
    internal static System.Windows.Forms.ImageList.ImageCollection GetImageListImages(System.Windows.Forms.ImageList imageList)
    {
        System.Windows.Forms.ImageList.ImageCollection images = imageList.Images;
        return images;
    }
    
    /// <summary>
    /// Получение конкретной иконки из имеющейся коллекции
    /// </summary>
    internal static System.Drawing.Image GetImageAt(System.Windows.Forms.ImageList.ImageCollection images, int index)
    {
        // Throws ArgumentOutOfRangeException when the index is outside 0..Count - 1.
        System.Drawing.Image image = images[index];
        return image;
    }
    
    /// <summary>
    /// Установка значка для элемента на панели инструментов
    /// </summary>
    internal static void SetToolStripItemImage(System.Windows.Forms.ToolStripItem item, System.Drawing.Image image)
    {
        item.Image = image;
    }
    
    /// <summary>
    /// Установка минимального значения в UpDown поле
    /// </summary>
    internal static void SetNumericUpDownMinimum(System.Windows.Forms.NumericUpDown numericUpDown, decimal minimum)
    {
        // If the new minimum is above the current value, the value is raised to the minimum. If it
        // is above Maximum, Maximum is raised as well.
        numericUpDown.Minimum = minimum;
    }
    
    /// <summary>
    /// Установка минимального значения в прокручиваемом элементе
    /// </summary>
    internal static void SetTrackBarMinimum(System.Windows.Forms.TrackBar trackBar, int minimum)
    {
        // A minimum above Maximum also moves Maximum, and the current Value is clamped into the
        // new range.
        trackBar.Minimum = minimum;
    }
    
    /// <summary>
    /// Установка максимально возможного значения в UpDown поле
    /// </summary>
    internal static void SetNumericUpDownMaximum(System.Windows.Forms.NumericUpDown numericUpDown, decimal maximum)
    {
        // If the new maximum is below the current value, the value is lowered to it. If it is
        // below Minimum, Minimum is lowered as well.
        numericUpDown.Maximum = maximum;
    }
    
    /// <summary>
    /// Установка максимального значения в прокручиваемом элементе
    /// </summary>
    internal static void SetTrackBarMaximum(System.Windows.Forms.TrackBar trackBar, int maximum)
    {
        // A maximum below Minimum also moves Minimum, and the current Value is clamped into the
        // new range.
        trackBar.Maximum = maximum;
    }
    
    /// <summary>
    /// Объединение списка строк в одну
    /// </summary>
    internal static string JoinStrings(string[] values)
    {
        // Null elements count as empty strings, but a null array throws ArgumentNullException.
        string result = string.Concat(values);
        return result;
    }
    
    /// <summary>
    /// Установка фильтруемых расширений файлов
    /// </summary>
    internal static void SetFileDialogFilter(System.Windows.Forms.FileDialog dialog, string filter)
    {
        // The filter must be description|pattern pairs joined by |, such as Video|*.avi|All|*.*. A
        // malformed string throws ArgumentException.
        // Hidden strings (see README) are no valid filter: the dialog then goes on without one.
        if (filter.IndexOf('|') >= 0) dialog.Filter = filter;
    }
    
    /// <summary>
    /// Получение списка действующих форматов файлов
    /// </summary>
    internal static string GetFileDialogFilter(System.Windows.Forms.FileDialog dialog)
    {
        string filter = dialog.Filter;
        return filter;
    }
    
    /// <summary>
    /// Получение связанного с таймером значения
    /// </summary>
    internal static object GetTimerTag(System.Windows.Forms.Timer timer)
    {
        object tag = timer.Tag;
        return tag;
    }
    
    /// <summary>
    /// Получение времени срабатывания таймера
    /// </summary>
    internal static int GetTimerInterval(System.Windows.Forms.Timer timer)
    {
        int interval = timer.Interval;
        return interval;
    }
    
    /// <summary>
    /// Изменение видимости элемента
    /// </summary>
    internal static void SetControlVisible(System.Windows.Forms.Control control, bool visible)
    {
        control.Visible = visible;
    }
    
    /// <summary>
    /// Остановка таймера
    /// </summary>
    internal static void StopTimer(System.Windows.Forms.Timer timer)
    {
        // Stopping sets Enabled to false. Calling it on a timer that is already stopped has no
        // further effect.
        timer.Stop();
    }
    
    /// <summary>
    /// Получение иконки из боксового поля графического типа
    /// </summary>
    internal static System.Drawing.Image GetPictureBoxImage(System.Windows.Forms.PictureBox pictureBox)
    {
        System.Drawing.Image image = pictureBox.Image;
        return image;
    }
    
    /// <summary>
    /// Уничтожение объекта
    /// </summary>
    internal static void DisposeImage(System.Drawing.Image image)
    {
        // Once disposed, the image must no longer be shown anywhere. A PictureBox still holding it
        // will fail when it next paints, so clear or replace the PictureBox image before this
        // call.
        image.Dispose();
    }
    
    /// <summary>
    /// Получение состояния переключателя
    /// </summary>
    internal static bool IsRadioButtonChecked(System.Windows.Forms.RadioButton radioButton)
    {
        bool isChecked = radioButton.Checked;
        return isChecked;
    }
    
    /// <summary>
    /// Создает копию изображения.
    /// </summary>
    internal static object CloneImage(System.Drawing.Image image)
    {
        // Image.Clone returns object, so callers cast it back to Image. The copy is a separate
        // GDI+ image that the caller owns and must dispose on its own.
        object copy = image.Clone();
        return copy;
    }
    
    /// <summary>
    /// Установка иконки для боксового поля
    /// </summary>
    internal static void SetPictureBoxImage(System.Windows.Forms.PictureBox pictureBox, System.Drawing.Image image)
    {
        // PictureBox does not dispose the image it replaces. To release the old one, read it first
        // with GetPictureBoxImage and dispose it after the new image is set.
        pictureBox.Image = image;
    }
    
    /// <summary>
    /// Определение ширины элемента управления
    /// </summary>
    internal static int GetControlWidth(System.Windows.Forms.Control control)
    {
        int width = control.Width;
        return width;
    }
    
    /// <summary>
    /// Устанавливает расстояние (в пикселях) между левым краем элемента управления и левым краем его контейнера.
    /// </summary>
    internal static void SetControlLeft(System.Windows.Forms.Control control, int left)
    {
        control.Left = left;
    }
    
    /// <summary>
    /// Получает высоту элемента управления.
    /// </summary>
    internal static int GetControlHeight(System.Windows.Forms.Control control)
    {
        int height = control.Height;
        return height;
    }
    
    /// <summary>
    /// Устанавливает расстояние (в пикселях) между верхней границей элемента управления и верхней границей его контейнера.
    /// </summary>
    internal static void SetControlTop(System.Windows.Forms.Control control, int top)
    {
        control.Top = top;
    }
    
    /// <summary>
    /// Получение состояния элемента управления
    /// </summary>
    internal static System.Windows.Forms.CheckState GetCheckBoxState(System.Windows.Forms.CheckBox checkBox)
    {
        // Besides Checked and Unchecked, this can return Indeterminate for a three-state box.
        System.Windows.Forms.CheckState state = checkBox.CheckState;
        return state;
    }
    
    /// <summary>
    /// Определение доступности элемента управления для работы
    /// </summary>
    internal static void SetControlEnabled(System.Windows.Forms.Control control, bool enabled)
    {
        control.Enabled = enabled;
    }
    
    /// <summary>
    /// Получение состояния флажка
    /// </summary>
    internal static bool IsCheckBoxChecked(System.Windows.Forms.CheckBox checkBox)
    {
        // True for both Checked and Indeterminate, so use GetCheckBoxState to tell them apart.
        bool isChecked = checkBox.Checked;
        return isChecked;
    }
    
    /// <summary>
    /// Чтение значения из UpDown поля
    /// </summary>
    internal static decimal GetNumericUpDownValue(System.Windows.Forms.NumericUpDown numericUpDown)
    {
        decimal value = numericUpDown.Value;
        return value;
    }
    
    /// <summary>
    /// Свойство, показывающее элемент, выбранный в настоящее время из списка.
    /// </summary>
    internal static object GetComboBoxSelectedItem(System.Windows.Forms.ComboBox comboBox)
    {
        // Null when nothing is selected, so callers must check before casting.
        object selectedItem = comboBox.SelectedItem;
        return selectedItem;
    }
    
    /// <summary>
    /// Перевод числового объекта в 32-х битное целое
    /// </summary>
    internal static int ConvertToInt(object value)
    {
        // Null gives 0. Decimal and double values are rounded to the nearest even integer, so 2.5
        // becomes 2 and 3.5 becomes 4. Strings are parsed with the current culture, and values
        // that cannot be converted throw.
        int result = System.Convert.ToInt32(value);
        return result;
    }
    
    /// <summary>
    /// Получение значения выбранного цвета из палитры
    /// </summary>
    internal static System.Drawing.Color GetColorDialogColor(System.Windows.Forms.ColorDialog dialog)
    {
        System.Drawing.Color color = dialog.Color;
        return color;
    }
    
    /// <summary>
    /// Получение имени файла из окна выбора файлов
    /// </summary>
    internal static string GetFileDialogFileName(System.Windows.Forms.FileDialog dialog)
    {
        string fileName = dialog.FileName;
        return fileName;
    }
    
    /// <summary>
    /// Свойство, показывающее выбранный в настоящее время шрифт
    /// </summary>
    internal static System.Drawing.Font GetFontDialogFont(System.Windows.Forms.FontDialog dialog)
    {
        System.Drawing.Font font = dialog.Font;
        return font;
    }
    
    /// <summary>
    /// Получение произвольного объекта, связанного с элементом управления
    /// </summary>
    internal static object GetControlTag(System.Windows.Forms.Control control)
    {
        object tag = control.Tag;
        return tag;
    }
    
    /// <summary>
    /// Определение текущей позиции ползунка
    /// </summary>
    internal static int GetTrackBarValue(System.Windows.Forms.TrackBar trackBar)
    {
        int value = trackBar.Value;
        return value;
    }
    
    /// <summary>
    /// Определение введенного текста в поле
    /// </summary>
    internal static string GetControlText(System.Windows.Forms.Control control)
    {
        string text = control.Text;
        return text;
    }
    
    /// <summary>
    /// Установка цвета фона элемента управления
    /// </summary>
    internal static void SetControlBackColor(System.Windows.Forms.Control control, System.Drawing.Color color)
    {
        control.BackColor = color;
    }
    
    /// <summary>
    /// Установка значения в UpDown поле
    /// </summary>
    internal static void SetNumericUpDownValue(System.Windows.Forms.NumericUpDown numericUpDown, decimal value)
    {
        // A value outside Minimum..Maximum throws ArgumentOutOfRangeException, so set the limits
        // before the value.
        numericUpDown.Value = value;
    }
    
    /// <summary>
    /// Изменение состояния чек_бокса
    /// </summary>
    internal static void SetCheckBoxChecked(System.Windows.Forms.CheckBox checkBox, bool isChecked)
    {
        // Raises CheckedChanged when the value actually changes.
        checkBox.Checked = isChecked;
    }
    
    /// <summary>
    /// Активация элемента управления
    /// </summary>
    internal static void SelectControl(System.Windows.Forms.Control control)
    {
        control.Select();
    }
    
    /// <summary>
    /// Установка состояния переключателя
    /// </summary>
    internal static void SetRadioButtonChecked(System.Windows.Forms.RadioButton radioButton, bool isChecked)
    {
        // With AutoCheck on, checking one button unchecks the other radio buttons in the same
        // container.
        radioButton.Checked = isChecked;
    }
    
    /// <summary>
    /// Отображение общего диалогового окна
    /// </summary>
    internal static System.Windows.Forms.DialogResult ShowCommonDialog(System.Windows.Forms.CommonDialog dialog)
    {
        // Blocks until the user closes the dialog. Only OK means a value was chosen; Cancel leaves
        // the dialog's previous values in place.
        System.Windows.Forms.DialogResult result = dialog.ShowDialog();
        return result;
    }
    
    /// <summary>
    /// Установка начальной папки
    /// </summary>
    internal static void SetFileDialogInitialDirectory(System.Windows.Forms.FileDialog dialog, string directory)
    {
        dialog.InitialDirectory = directory;
    }
    
    /// <summary>
    /// Получение пути к папке из полного пути к файлу
    /// </summary>
    internal static string GetDirectoryPath(string path)
    {
        // For a path like C:\a\b.avi this returns C:\a. For a root such as C:\ it returns null,
        // and a path with invalid characters throws ArgumentException.
        string directory = System.IO.Path.GetDirectoryName(path);
        return directory;
    }
    
    /// <summary>
    /// Установка имени открываемого/сохраняемого файла
    /// </summary>
    internal static void SetFileDialogFileName(System.Windows.Forms.FileDialog dialog, string fileName)
    {
        dialog.FileName = fileName;
    }
    
    /// <summary>
    /// Метод, осуществляющий сравнение строк
    /// </summary>
    internal static bool AreStringsEqual(string first, string second)
    {
        // Ordinal, case-sensitive comparison, so file names that differ only in letter case
        // compare unequal. Two nulls are equal.
        bool equal = first == second;
        return equal;
    }
    
    /// <summary>
    /// Поиск запущенного исполняемого файла
    /// </summary>
    internal static System.Reflection.Assembly GetExecutingAssembly()
    {
        System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
        return assembly;
    }
    
    /// <summary>
    /// Получение полного пути и имени запущенного исполняемого файла
    /// </summary>
    internal static string GetAssemblyLocation(System.Reflection.Assembly assembly)
    {
        // The result is an empty string for an assembly loaded from a byte array, so path helpers
        // called on it get no directory.
        string location = assembly.Location;
        return location;
    }
    
    /// <summary>
    /// Объединение двух строк
    /// </summary>
    internal static string ConcatStrings(string first, string second)
    {
        // A null operand counts as an empty string, so the result is never null.
        string result = first + second;
        return result;
    }
    
    /// <summary>
    /// Получение имени и расширения в полном пути к файлу
    /// </summary>
    internal static string GetFileNameOnly(string path)
    {
        // For C:\a\b.avi this returns b.avi. A path ending in a separator gives an empty string.
        string fileName = System.IO.Path.GetFileName(path);
        return fileName;
    }
    
    /// <summary>
    /// Свойство, определяющее состояние фокуса
    /// </summary>
    internal static bool IsControlFocused(System.Windows.Forms.Control control)
    {
        bool focused = control.Focused;
        return focused;
    }
    
    /// <summary>
    /// Установка данных, связанных с элементом управления
    /// </summary>
    internal static void SetControlTag(System.Windows.Forms.Control control, object tag)
    {
        control.Tag = tag;
    }
    
    /// <summary>
    /// Установка текста, отображаемого в поле
    /// </summary>
    internal static void SetControlText(System.Windows.Forms.Control control, string text)
    {
        // Raises TextChanged when the text actually changes.
        control.Text = text;
    }
    
    /// <summary>
    /// Определение координаты левого края элемента управления по отношению к левому краю его контейнера
    /// </summary>
    internal static int GetControlLeft(System.Windows.Forms.Control control)
    {
        int left = control.Left;
        return left;
    }
    
    /// <summary>
    /// Объединение трех строк
    /// </summary>
    internal static string ConcatThreeStrings(string first, string second, string third)
    {
        // Null operands count as empty strings, so the result is never null.
        string result = first + second + third;
        return result;
    }
    
    /// <summary>
    /// Определение количества символов в строке
    /// </summary>
    internal static int GetStringLength(string value)
    {
        // A null string throws NullReferenceException here.
        int length = value.Length;
        return length;
    }
    
    /// <summary>
    /// Получение подстроки
    /// </summary>
    internal static string GetSubstring(string value, int startIndex, int length)
    {
        // Throws ArgumentOutOfRangeException when startIndex + length exceeds the string length.
        // For example, a start of 3 with length 5 on a 6-character string throws.
        string result = value.Substring(startIndex, length);
        return result;
    }
    
    /// <summary>
    /// Установка подписывающего текста у элемента на панели инструментов
    /// </summary>
    internal static void SetToolStripItemText(System.Windows.Forms.ToolStripItem item, string text)
    {
        item.Text = text;
    }
    
    /// <summary>
    /// Метод, определяющий приоритеты очередности отображения объектов интерфейса среди с родственных элементов
    /// </summary>
    internal static void BringControlToFront(System.Windows.Forms.Control control)
    {
        control.BringToFront();
    }
    
    /// <summary>
    /// Отображение графического контекста, который будет использоваться при прорисовывании
    /// </summary>
    internal static System.Drawing.Graphics GetPaintGraphics(System.Windows.Forms.PaintEventArgs args)
    {
        System.Drawing.Graphics graphics = args.Graphics;
        return graphics;
    }
    
    /// <summary>
    /// Установка карандаша для рисования
    /// </summary>
    internal static System.Drawing.Pen CreatePen(System.Drawing.Color color)
    {
        // A Pen wraps a GDI+ handle, so each pen created here needs a matching DisposePen.
        System.Drawing.Pen pen = new System.Drawing.Pen(color);
        return pen;
    }
    
    /// <summary>
    /// Метод, отвечающий за рисование прямоугольника, определяемого координатами, шириной и высотой
    /// </summary>
    internal static void DrawRectangleOutline(System.Drawing.Graphics graphics, System.Drawing.Pen pen, int x, int y, int width, int height)
    {
        // The outline covers width + 1 by height + 1 pixels. For example, x = 0 and width = 10
        // draws the right edge at column 10, so subtract 1 to stay inside a 10-pixel area.
        graphics.DrawRectangle(pen, x, y, width, height);
    }
    
    /// <summary>
    /// Уничтожение объекта
    /// </summary>
    internal static void DisposeGraphics(System.Drawing.Graphics graphics)
    {
        // Only for Graphics objects the caller created. The Graphics taken from PaintEventArgs
        // belongs to the paint event and must not be disposed here.
        graphics.Dispose();
    }
    
    /// <summary>
    /// Уничтожение объекта
    /// </summary>
    internal static void DisposePen(System.Drawing.Pen pen)
    {
        pen.Dispose();
    }
    
    /// <summary>
    /// Установка фокуса ввода на элемент управления
    /// </summary>
    internal static bool FocusControl(System.Windows.Forms.Control control)
    {
        // Returns false when the control cannot take focus, for example when it is hidden,
        // disabled or has no window handle yet.
        bool focused = control.Focus();
        return focused;
    }
    
    /// <summary>
    /// Уничтожение элемента
    /// </summary>
    internal static void DisposeComponent(System.ComponentModel.Component component)
    {
        component.Dispose();
    }
    
    /// <summary>
    /// Очистка памяти
    /// </summary>
    internal static void CollectGarbage()
    {
        // Forces a blocking collection of all generations, which pauses the UI thread while it
        // runs.
        System.GC.Collect();
    }
    
    /// <summary>
    /// Отобразить элемент управления
    /// </summary>
    internal static void ShowControl(System.Windows.Forms.Control control)
    {
        control.Show();
    }
    
    /// <summary>
    /// Запуск таймера
    /// </summary>
    internal static void StartTimer(System.Windows.Forms.Timer timer)
    {
        timer.Start();
    }
    
    /// <summary>
    /// Возвращает состояние таймера
    /// </summary>
    internal static bool IsTimerEnabled(System.Windows.Forms.Timer timer)
    {
        bool enabled = timer.Enabled;
        return enabled;
    }
    
    /// <summary>
    /// Обновление содержимого интерфейсного поля
    /// </summary>
    internal static void RefreshControl(System.Windows.Forms.Control control)
    {
        control.Refresh();
    }
    
    /// <summary>
    /// Получение нажатой кнопки мыши
    /// </summary>
    internal static System.Windows.Forms.MouseButtons GetMouseButton(System.Windows.Forms.MouseEventArgs args)
    {
        // May be None for mouse move events with no button held down.
        System.Windows.Forms.MouseButtons button = args.Button;
        return button;
    }
    
    /// <summary>
    /// Получение признака активности подсказки
    /// </summary>
    internal static bool IsToolTipActive(System.Windows.Forms.ToolTip toolTip)
    {
        bool active = toolTip.Active;
        return active;
    }
    
    /// <summary>
    /// Скрытие окна подсказки
    /// </summary>
    internal static void HideToolTip(System.Windows.Forms.ToolTip toolTip, System.Windows.Forms.IWin32Window window)
    {
        // The window must be the same one the tooltip was shown for, otherwise nothing is hidden.
        toolTip.Hide(window);
    }
    
    /// <summary>
    /// Установка данных, связанных с подсказкой
    /// </summary>
    internal static void SetToolTipTag(System.Windows.Forms.ToolTip toolTip, object tag)
    {
        toolTip.Tag = tag;
    }
    
    /// <summary>
    /// Установка времени отображения подсказки
    /// </summary>
    internal static void SetToolTipAutoPopDelay(System.Windows.Forms.ToolTip toolTip, int delay)
    {
        // The delay is in milliseconds that the tooltip stays visible while the pointer rests on
        // the control.
        toolTip.AutoPopDelay = delay;
    }
    
    /// <summary>
    /// Установка связи между подсказкой и полем
    /// </summary>
    internal static void SetToolTipText(System.Windows.Forms.ToolTip toolTip, System.Windows.Forms.Control control, string text)
    {
        // A null or empty text removes the tooltip from this control. The ToolTip keeps one text
        // per control, and a new call replaces it.
        toolTip.SetToolTip(control, text);
    }
    
    /// <summary>
    /// Получение коллекции дочерних элементов управления
    /// </summary>
    internal static System.Windows.Forms.Control.ControlCollection GetControlControls(System.Windows.Forms.Control control)
    {
        System.Windows.Forms.Control.ControlCollection controls = control.Controls;
        return controls;
    }
    
    internal static System.Collections.IEnumerator GetArrangedElementEnumerator(System.Windows.Forms.Layout.ArrangedElementCollection collection)
    {
        // The enumerator starts before the first element, so MoveNext must return true before
        // Current is read.
        System.Collections.IEnumerator enumerator = collection.GetEnumerator();
        return enumerator;
    }
    
    internal static object GetEnumeratorCurrent(System.Collections.IEnumerator enumerator)
    {
        // Reading Current before MoveNext, or after MoveNext has returned false, throws
        // InvalidOperationException.
        object current = enumerator.Current;
        return current;
    }
    
    /// <summary>
    /// Получение координат объекта
    /// </summary>
    internal static System.Drawing.Rectangle GetControlBounds(System.Windows.Forms.Control control)
    {
        System.Drawing.Rectangle bounds = control.Bounds;
        return bounds;
    }
    
    /// <summary>
    /// Получение координаты по оси Х
    /// </summary>
    internal static int GetMouseX(System.Windows.Forms.MouseEventArgs args)
    {
        // Relative to the control that raised the event, not to the screen.
        int x = args.X;
        return x;
    }
    
    /// <summary>
    /// Получение координаты по оси Y
    /// </summary>
    internal static int GetMouseY(System.Windows.Forms.MouseEventArgs args)
    {
        int y = args.Y;
        return y;
    }
    
    /// <summary>
    /// Получение координаты курсора
    /// </summary>
    internal static System.Drawing.Point GetCursorPosition()
    {
        // Screen coordinates, unlike GetMouseX and GetMouseY, which are relative to the control
        // that raised the event.
        System.Drawing.Point position = System.Windows.Forms.Cursor.Position;
        return position;
    }
    
    /// <summary>
    /// Уничтожение объекта
    /// </summary>
    internal static void DisposeObject(System.IDisposable disposable)
    {
        disposable.Dispose();
    }
    
    internal static System.ComponentModel.Container CreateContainer()
    {
        System.ComponentModel.Container container = new System.ComponentModel.Container();
        return container;
    }
    
    internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
    {
        System.Type type = System.Type.GetTypeFromHandle(handle);
        return type;
    }
    
    internal static System.ComponentModel.ComponentResourceManager CreateResourceManager(System.Type type)
    {
        // Resources are looked up by the full name of the given type, so it must be the type whose
        // .resx holds them.
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(type);
        return resources;
    }
    
    internal static System.Windows.Forms.LinkLabel CreateLinkLabel()
    {
        System.Windows.Forms.LinkLabel linkLabel = new System.Windows.Forms.LinkLabel();
        return linkLabel;
    }
    
    internal static System.Windows.Forms.ContextMenuStrip CreateContextMenuStrip(System.ComponentModel.IContainer container)
    {
        // The container takes ownership, so disposing the container also disposes this menu.
        System.Windows.Forms.ContextMenuStrip menu = new System.Windows.Forms.ContextMenuStrip(container);
        return menu;
    }
    
    internal static System.Windows.Forms.ToolStripMenuItem CreateToolStripMenuItem()
    {
        System.Windows.Forms.ToolStripMenuItem menuItem = new System.Windows.Forms.ToolStripMenuItem();
        return menuItem;
    }
    
    internal static System.Windows.Forms.ColorDialog CreateColorDialog()
    {
        System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog();
        return dialog;
    }
    
    internal static System.Windows.Forms.FontDialog CreateFontDialog()
    {
        System.Windows.Forms.FontDialog dialog = new System.Windows.Forms.FontDialog();
        return dialog;
    }
    
    internal static System.Windows.Forms.OpenFileDialog CreateOpenFileDialog()
    {
        System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
        return dialog;
    }
    
    internal static System.Windows.Forms.SaveFileDialog CreateSaveFileDialog()
    {
        System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
        return dialog;
    }
    
    internal static System.Windows.Forms.ImageList CreateImageList(System.ComponentModel.IContainer container)
    {
        // The container takes ownership, so disposing the container also disposes this image list.
        System.Windows.Forms.ImageList imageList = new System.Windows.Forms.ImageList(container);
        return imageList;
    }
    
    internal static System.Windows.Forms.Panel CreatePanel()
    {
        System.Windows.Forms.Panel panel = new System.Windows.Forms.Panel();
        return panel;
    }
    
    internal static System.Windows.Forms.PictureBox CreatePictureBox()
    {
        System.Windows.Forms.PictureBox pictureBox = new System.Windows.Forms.PictureBox();
        return pictureBox;
    }
    
    internal static System.Windows.Forms.NumericUpDown CreateNumericUpDown()
    {
        System.Windows.Forms.NumericUpDown numericUpDown = new System.Windows.Forms.NumericUpDown();
        return numericUpDown;
    }
    
    internal static System.Windows.Forms.Label CreateLabel()
    {
        System.Windows.Forms.Label label = new System.Windows.Forms.Label();
        return label;
    }
    
    internal static System.Windows.Forms.RadioButton CreateRadioButton()
    {
        System.Windows.Forms.RadioButton radioButton = new System.Windows.Forms.RadioButton();
        return radioButton;
    }
    
    internal static System.Windows.Forms.CheckBox CreateCheckBox()
    {
        System.Windows.Forms.CheckBox checkBox = new System.Windows.Forms.CheckBox();
        return checkBox;
    }
    
    internal static System.Windows.Forms.TrackBar CreateTrackBar()
    {
        System.Windows.Forms.TrackBar trackBar = new System.Windows.Forms.TrackBar();
        return trackBar;
    }
    
    internal static System.Windows.Forms.TextBox CreateTextBox()
    {
        System.Windows.Forms.TextBox textBox = new System.Windows.Forms.TextBox();
        return textBox;
    }
    
    internal static System.Windows.Forms.ComboBox CreateComboBox()
    {
        System.Windows.Forms.ComboBox comboBox = new System.Windows.Forms.ComboBox();
        return comboBox;
    }
    
    internal static void SuspendControlLayout(System.Windows.Forms.Control control)
    {
        // Every call must be matched by ResumeLayout, otherwise layout of the child controls stays
        // suspended.
        control.SuspendLayout();
    }
    
    internal static void BeginInitialize(System.ComponentModel.ISupportInitialize component)
    {
        // Must be matched by EndInit once the properties are set. Until then, controls such as
        // NumericUpDown and TrackBar defer their range checks.
        component.BeginInit();
    }
    
    internal static void SuspendChildLayout(System.Windows.Forms.Control control)
    {
        // Every call must be matched by ResumeLayout, otherwise layout of the child controls stays
        // suspended.
        control.SuspendLayout();
    }
    
    internal static void SetControlAutoSize(System.Windows.Forms.Control control, bool autoSize)
    {
        control.AutoSize = autoSize;
    }
    
    internal static System.Drawing.Font CreateFont(string familyName, float emSize, System.Drawing.FontStyle style, System.Drawing.GraphicsUnit unit, byte gdiCharSet)
    {
        // The size is measured in the given unit. gdiCharSet is the GDI character set byte passed
        // straight to the font.
        System.Drawing.Font font = new System.Drawing.Font(familyName, emSize, style, unit, gdiCharSet);
        return font;
    }
    
    internal static void SetControlFont(System.Windows.Forms.Control control, System.Drawing.Font font)
    {
        // The control does not take ownership of the font, so the font must stay undisposed while
        // the control is in use.
        control.Font = font;
    }
    
    internal static void SetLinkLabelBehavior(System.Windows.Forms.LinkLabel linkLabel, System.Windows.Forms.LinkBehavior behavior)
    {
        linkLabel.LinkBehavior = behavior;
    }
    
    internal static void SetLinkLabelColor(System.Windows.Forms.LinkLabel linkLabel, System.Drawing.Color color)
    {
        linkLabel.LinkColor = color;
    }
}
