using ReaderConfigurator.Classes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes
{
    /// <summary>
    /// Drives the card-writing screen. In data entry, codes are typed or imported as hex or
    /// decimal. In card writing, the queued codes are written one per card, and a card must be
    /// removed before the next write.
    /// </summary>
    internal class CryptoSetting
    {
        #region Общие переменные
        private byte[] _key = new byte[128];
        private byte[] _code = new byte[128];
        #endregion

        #region Поля вывода на WinForms
        /// <summary>
        /// Поле ввода мастер-кода
        /// </summary>
        private TextBox tbCode;
        /// <summary>
        /// Кнопка перехода к вводу новой информации
        /// </summary>
        private Button btnCheckCode;
        /// <summary>
        /// Вывод кодов, которые требуется записать на карты
        /// </summary>
        private ListView WriteStrs;
        /// <summary>
        /// Кнопка добавления новых кодов на запись
        /// </summary>
        private Button AddWrite;
        /// <summary>
        /// Кнопка записи на карту или на устройство
        /// </summary>
        private Button Write;
        /// <summary>
        /// Окно ввода кодов (шестнадцатеричные числа)
        /// </summary>
        private HexBox newItem;
        /// <summary>
        /// Окно ввода кодов (десятичные числа)
        /// </summary>
        private DecimalBox newDecimalItem;
        /// <summary>
        /// Поле ввода длины выводимых на карту кодов для десятичной СС
        /// </summary>
        private NumericUpDown ItemLength;
        /// <summary>
        /// Окно текущего выводимого на запись кода
        /// </summary>
        private Label ItemLabel;
        /// <summary>
        /// Записка для длины выводимых на карту кодов
        /// </summary>
        private Label DecLength;
        /// <summary>
        /// Выпадающий список с перечнем систем счисления
        /// </summary>
        private ComboBox ItemType;
        /// <summary>
        /// Импорт данных из файлов
        /// </summary>
        private Button btnImport;
        /// <summary>
        /// Поставить на карту
        /// </summary>
        private Button Export;
        /// <summary>
        /// Уведомление о том, что на карте уже есть запись
        /// </summary>
        private Label PrevWritten;
        /// <summary>
        /// Уведомление об успешной записи
        /// </summary>
        private Label Success;
        /// <summary>
        /// Окно выбранного для записи кода на карту
        /// </summary>
        private Panel SelectedRecord;
        /// <summary>
        /// Окно ожидания предъявления карты к считывателю
        /// </summary>
        private Panel WaitingCard;
        /// <summary>
        /// Вывод информации о текущей карте
        /// </summary>
        private Panel CardInfo;
        /// <summary>
        /// Надпись для окна ожидания прикладывания карты
        /// </summary>
        private Panel WriteCard;
        /// <summary>
        /// Окно ожидания убирания карты (чтобы случайно не записать другую стоящую в очереди карту)
        /// </summary>
        private Panel AwaitNextCard;
        /// <summary>
        /// UID последней записанной карты
        /// </summary>
        private byte[] LastUID;
        #endregion

        /// <summary>
        /// Прошёл ли пользователь авторизацию
        /// </summary>
        public bool AuthResult { private get; set; }

        #region Список кодов, выведенных на запись
        /// <summary>
        /// Список кодов, выведенных на запись
        /// </summary>
        List<Record> RecordToWrite = new List<Record>();
        /// <summary>
        /// Текущий код (выбранный для записи)
        /// </summary>
        private Record CurrentItem = null;
        #endregion

        #region Переменные действий из MainForm (Делегаты)
        /// <summary>
        /// Действие по проверке мастер-ключа, переданное из MainForm
        /// </summary>
        private Action<string> ActionCheckCode = null;
        /// <summary>
        /// Действие по выдаче окна ожидания, переданное из Mainform
        /// </summary>
        private Action<string> ActionWriteWaiter = null;
        /// <summary>
        /// Действие по выключению окна ожидания, переданное из Mainform
        /// </summary>
        private Action ActionHideWaiter = null;
        /// <summary>
        /// Действие по записи данных на карту/внутреннюю память, переданное из MainForm
        /// </summary>
        private Action<string> ActionMCApply = null;
        /// <summary>
        /// Действие по установке длины кода для десятичного кода, переданное из MainForm
        /// </summary>
        private Action ActionSetCodeLength = null;
        #endregion

        private CryptoSetting()
        {
        }
        /// <summary>
        /// Инициализация настроек криптографии
        /// </summary>
        /// <param name="tbCode">Name="tb_masterPass_code"</param>
        /// <param name="btnCheckCode">Name="btnCheckMasterPass_code"</param>
        /// <param name="view">ListView для вывода списка, в который требуется записать данные</param>
        /// <param name="newItem">HexBox для ввода 16-х форматов</param>
        /// <param name="newItemDec">DecimalBox для ввода 10-го формата</param>
        /// <param name="itemType">ComboBox с комбинациями; Items добавляются при Load формы WinForms</param>
        /// <param name="decItemLength">NumericUpDown с длиной (в байтах) кода в десятичной системе счисления</param>
        /// <param name="DecLengthLabel">Label с надписью "Длина десятичного кода (байт)"</param>
        /// <param name="ItemToWrite">Label с элементом, который выводится в данный момент на запись (отображается при выборе элемента сверху)</param>
        /// <param name="btnAdd">Кнопка скрыта; надпись меняется во всей этой процедуре</param>
        /// <param name="btnWrite">Кнопка "Записать"</param>
        /// <param name="btnClear">Кнопка "Очистить"</param>
        /// <param name="BtnImport">Кнопка "Импортировать из файла"</param>
        /// <param name="btnExport">Кнопка "Экспортировать в файл"</param>
        /// <param name="PrevWritten">Лейбл "При записи карта ранее" (отвечает за информацию, что на МиФаре уже что-то было записано ранее)</param>
        /// <param name="Success">Лейбл "Успешно записано в считыватель" (отвечает за отображение, удачно ли переписалась карта</param>
        /// <param name="SelectedRecord">Панель, которая отвечает за список рекордов для записи</param>
        /// <param name="WaitingCard">Панель, отвечающая за состояние "Ожидание карты"</param>
        /// <param name="CardInfo">Панель, отвечающая за состояние "Информация подъехала"</param>
        /// <param name="WriteCard">Панель, отвечающая за "Записать на карту"</param>
        /// <param name="AwaitNextCard">Панель, отвечающая за "Ожидание снятия карты" после записи информации на неё</param>
        /// <returns></returns>
        public static CryptoSetting InitCryptoSettings(ref TextBox tbCode, ref Button btnCheckCode, ref ListView view, ref HexBox newItem, ref DecimalBox newItemDec, ref ComboBox itemType, ref NumericUpDown decItemLength, ref Label DecLengthLabel, ref Label ItemToWrite, ref Button btnAdd, ref Button btnWrite, ref Button btnClear, ref Button BtnImport, ref Button btnExport, ref Label PrevWritten, ref Label Success, ref Panel SelectedRecord, ref Panel WaitingCard, ref Panel CardInfo, ref Panel WriteCard, ref Panel AwaitNextCard)
        {
            // The panels and buttons are only referenced, never created. The form still owns them
            // and lays them out.
            CryptoSetting Settings = new CryptoSetting()
            {
                tbCode = tbCode,
                btnCheckCode = btnCheckCode,
                WriteStrs = view,
                AddWrite = btnAdd,
                Write = btnWrite,
                newItem = newItem,
                ItemLabel = ItemToWrite,
                ItemType = itemType,
                newDecimalItem = newItemDec,
                ItemLength = decItemLength,
                DecLength = DecLengthLabel,
                Success = Success,
                SelectedRecord = SelectedRecord,
                WaitingCard = WaitingCard,
                CardInfo = CardInfo,
                WriteCard = WriteCard,
                AwaitNextCard = AwaitNextCard,
                PrevWritten = PrevWritten,
                Export = btnExport,
                btnImport = BtnImport
            };
            // KeyUp comes after Remover's KeyDown, so by then the list already shows whether
            // Delete emptied it.
            Settings.WriteStrs.KeyUp += new KeyEventHandler(Settings.OnKeyUpLb);
            //Импорт из файла
            BtnImport.MouseClick += Settings.ImportClick;
            //Очистить данные о пользовательских кодах
            btnClear.MouseClick += Settings.ClearClick;
            //Добавление в список систем счисления: Длинный блок 16-ричная СС; числовая СС
            Settings.ItemType.Items.Add(ResourceProvider.GetString("Hexadecimal"));
            // ItemTypeChanged depends on this order: index 0 is hex and anything else is decimal.
            Settings.ItemType.Items.Add(ResourceProvider.GetString("Decimal"));
            // Set before SetHandlers attaches ItemTypeChanged, so this does not trigger a
            // conversion. SetHex below sets the initial view itself.
            Settings.ItemType.SelectedIndex = 0;
            view.KeyDown += Settings.Remover;
            //Set the Hex View
            Settings.SetHex();
            //Set the handlers for the buttons
            Settings.SetHandlers();
            Settings.HandleLabel();
            // Starts in data-entry mode, with the list hidden and the Import button shown.
            Settings.BackToDataInsertion();
            return Settings;
        }
        /// <summary>
        /// Метод, устанавливающий действия для элементов на формах
        /// </summary>
        private void SetHandlers()
        {
            //Проверка правильности мастер-код
            btnCheckCode.MouseClick += CheckClick;
            //Переход в режим "Записать на карты".
            AddWrite.MouseClick += AddClick;
            //Записать на карту
            Write.MouseClick += WriteClick;
            //Смена системы счисления
            ItemType.SelectedIndexChanged += ItemTypeChanged;
            //Выбор следующего для записи кода
            WriteStrs.SelectedIndexChanged += ListView_changeItem;
        }
        /// <summary>
        /// Метод проверки корректности ввода
        /// </summary>
        private void hexBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            char[] numbers = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
            string text = ((TextBox)sender).Text;
            foreach (char ch in text.ToUpper().ToArray())
            {
                if (!numbers.Contains(ch))
                {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Установка параметра "Пароль настроек считывателя подтверждён" или "Последняя операция была сбросом"
        /// </summary>
        public void setData(bool IsInit)
        {
            // The argument is inverted: passing true marks the user as not authorised.
            AuthResult = !IsInit;
        }
        /// <summary>
        /// Процедура установки текущего кода, выводимого на запись
        /// </summary>
        private void SetCurrentItem()
        {
            // With no selection, the first unwritten code in queue order is picked.
            if (WriteStrs.SelectedItems.Count == 0)
            {
                CurrentItem = RecordToWrite.FirstOrDefault(t => t.Handled == false);
            }
            else
            {
                var selected = WriteStrs.SelectedIndices.Cast<int>().ToList();
                // This assumes ListView rows and RecordToWrite keep the same indices. Among the
                // selected rows, the first unwritten one wins.
                CurrentItem = RecordToWrite.FirstOrDefault(t => t.Handled == false && selected.Contains(RecordToWrite.IndexOf(t)));
                if (CurrentItem == null && WriteStrs.SelectedIndices.Count == 1)
                {
                    // A single selected row that is already written is still picked, so that code
                    // can be written again.
                    CurrentItem = RecordToWrite[selected[0]];
                }
            }
            // An empty queue or a fully written selection clears the label.
            ItemLabel.Text = CurrentItem != null ? CurrentItem.Item : "";
        }
        /// <summary>
        /// Обработчик события встречи нового (или смена такого же) элемента к записи
        /// </summary>
        private void ListView_changeItem(object sender, EventArgs e)
        {
            SetCurrentItem();
        }

        #region Исправленные функции
        /// <summary>
        /// Присоединить функции из Mainform
        /// </summary>
        /// <param name="ActionCheck">Проверка мастер-кода</param>
        /// <param name="ActionWait">Показать окно ожидания</param>
        /// <param name="ActionHideWaiter">Скрыть окно ожидания</param>
        /// <param name="ActionApplyMasterCard">Применение мастер-карты</param>
        /// <param name="ActionSetCodeLength">Установка длины десятичного кода</param>
        public void AttachFunctions(Action<string> ActionCheck, Action<string> ActionWait, Action ActionHideWaiter, Action<string> ActionApplyMasterCard, Action ActionSetCodeLength)
        {
            ActionCheckCode = ActionCheck;
            ActionWriteWaiter = ActionWait;
            this.ActionHideWaiter = ActionHideWaiter;
            ActionMCApply = ActionApplyMasterCard;
            this.ActionSetCodeLength = ActionSetCodeLength;
        }
        #endregion
        /// <summary>
        /// Генератор ключа и IV (для экспериментов)
        /// </summary>
        private void GenerateClick(object sender, MouseEventArgs a)
        {
            Aes aes = Aes.Create();
            aes.KeySize = 128;
            aes.GenerateIV();
            aes.GenerateKey();
        }
        /// <summary>
        /// Удаление выбранных элементов (для более корректной работы)
        /// </summary>
        private void Remover(object sender, KeyEventArgs a)
        {
            if (a.KeyCode == Keys.Delete && WriteStrs.SelectedItems.Count != 0)
            {
                ListView.SelectedListViewItemCollection col = WriteStrs.SelectedItems;
                // Removes from the end, so the remaining indices of the selected collection stay
                // valid while it shrinks.
                for (int i = col.Count - 1; i >= 0; i--)
                {
                    RecordToWrite.RemoveAt(col[i].Index);
                    WriteStrs.Items.Remove(col[i]);
                }
                // Removing the last row returns the screen to data entry.
                CheckCount();
            }
        }
        #region Исправлены функции перевода ключей из вывода 10-я СС в 16-ю СС
        /// <summary>
        /// Составление таблицы для вывода из 10-я в 16-ю СС
        /// </summary>
        private void CountHex()
        {
            // Rebuilds the hex box from the decimal box line by line, so any earlier hex text is
            // replaced.
            newItem.Clear();
            foreach (string dText in newDecimalItem.Lines)
            {
                // The first blank line ends the conversion, and lines after it are not copied.
                if (string.IsNullOrWhiteSpace(dText))
                {
                    // не добавлять в список пустые строки
                    return;
                }
                var total = ByteConverter.DecimalStringToByteArrayFastest(dText, (int)ItemLength.Value);
                // The little-endian bytes are reversed so the hex reads high byte first. For
                // example, 300 with length 3 gives "00012C".
                total = total.Reverse().ToArray();
                newItem.Text += (ByteConverter.ByteArrayToHexString(total) + "\r\n");
            }
        }
        /// <summary>
        /// Установка строки с вводом 10-чных данных
        /// </summary>
        private void SetDecimal()
        {
            // check if control visible
            if (newDecimalItem.Visible)
            {
                return;
            }
            //Формирование окна длины из главного окна.
            ActionSetCodeLength();
            newDecimalItem.Clear();
            foreach (string hText in newItem.Lines)
            {
                // Blank lines, such as the one after a final line break, are not converted: they
                // would become a queued 0.
                if (string.IsNullOrWhiteSpace(hText))
                {
                    continue;
                }
                // An odd-length line gets a trailing "0", as in AddClick, because the byte converter
                // rejects odd lengths. A line must be at most 16 digits, because the bytes are
                // copied into an 8-byte buffer.
                byte[] data = ByteConverter.StringToByteArrayFastest(hText.Length % 2 != 0 ? hText + "0" : hText);
                // Turns high-byte-first hex into the low-byte-first order BitConverter reads. For
                // example, "00012C" gives {2C,01,00} and then 300.
                data = data.Reverse().ToArray();
                byte[] new8bytes = new byte[8];
                Array.Copy(data, new8bytes, data.Length);
                var value = BitConverter.ToInt64(new8bytes, 0);
                newDecimalItem.Text += value.ToString() + "\r\n";
            }
            newDecimalItem.Visible = true;
            ItemLength.Visible = true;
            DecLength.Visible = true;
            newItem.Visible = false;
        }
        /// <summary>
        /// Установка строки с вводом 16-е-ных данных
        /// </summary>
        private void SetHex()
        {
            // check if control visible
            if (newItem.Visible)
            {
                // The conversion runs only on a real switch from decimal. A repeated call does not
                // overwrite the hex text.
                return;
            }
            CountHex();
            newDecimalItem.Visible = false;
            ItemLength.Visible = false;
            DecLength.Visible = false;
            newItem.Visible = true;
        }
        #endregion
        /// <summary>
        /// Смена типа данных для вывода: 16-я или 10-я система счисления.
        /// </summary>
        public void ItemTypeChanged(object sender, EventArgs a)
        {
            // You must be an insane to alter how "Hex" or "Decimal" works
            if (ItemType.SelectedIndex == 0)
            {
                SetHex();
            }
            else
            {
                // decimal
                SetDecimal();
            }
        }
        private void CheckClick(object sender, MouseEventArgs a)
        {
            ActionCheckCode(tbCode.Text);
            // AuthResult is read right after ActionCheckCode, so that delegate must update it
            // synchronously, through setData or the setter.
            if (!AuthResult)
            {
                MessageBox.Show(ResourceProvider.GetString("MasterCardPwd_Wrong"));
            }
            else
            {
                //Подтверждение применения мастер-ключа
                if (MessageBox.Show(ResourceProvider.GetString("MasterCardPwd_Right"), ResourceProvider.GetString("Success"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ActionMCApply(tbCode.Text);// Применить мастер-ключ
                }
                else
                {
                    // Declining to apply the master key drops the reader connection.
                    ElroliaApiWrapper.RFIDDisconnect();
                }
            }
        }
        private void AddClick(object sender, MouseEventArgs a)
        {
            // Когда кнопка проматывает обратно к редактированию
            if (!WriteStrs.Visible)
            {
                //while we are here, call this
                RecordToWrite = new List<Record>();
                //thankfully, this won't be called twice.
                if (ItemType.SelectedIndex != 0)
                {
                    CountHex();
                }
                foreach (var item in newItem.Lines)
                {
                    if (string.IsNullOrEmpty(item))
                    {
                        // The first empty line ends the queue, and later lines are ignored.
                        break;
                    }

                    var code = item;
                    if (code.Length % 2 != 0)
                    {
                        // An odd-length code gets a trailing "0", for example "ABC" becomes
                        // "ABC0", because the byte converter rejects odd lengths.
                        code = item + "0";
                    }

                    WriteStrs.Items.Add(code);
                    RecordToWrite.Add(new Record(code));
                }
                newItem.Text = "";
                // With nothing queued, the screen stays in data entry.
                if (WriteStrs.Items.Count >= 1)
                {
                    SetCurrentItem();
                    GoToCardWrite();
                }
            }
            else // cancels the operation
            {
                if (MessageBox.Show("При изменении данных информация о записанных данных удалится. Продолжить?", "Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // The old queue is kept until the next switch to writing replaces it.
                    BackToDataInsertion();
                }
            }
        }
        /// <summary>
        /// Вывод информации о длине строки (понадобится, если выбраный тип кода - десятичный)
        /// </summary>
        /// <param name="length">длина байтов</param>
        public void SetCodeLength(int length)
        {
            ItemLength.Value = length;
        }
        private void WriteClick(object sender, MouseEventArgs a)
        {
            // The wait window is hidden again only after write() returns. An exception thrown
            // inside write() leaves it shown.
            ActionWriteWaiter(ResourceProvider.GetString("Progress_WritingKeyCard"));
            write();
            ActionHideWaiter();
        }
        private void ClearClick(object sender, MouseEventArgs a)
        {
            newItem.Text = "";
            newDecimalItem.Text = "";
        }
        private void ImportClick(object sender, MouseEventArgs a)
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Text files|*.txt|CSV files|*.csv";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            foreach (var filename in openFileDialog.FileNames)
            {
                Import(filename);
            }
        }
        /// <summary>
        /// Импорт строк из файла
        /// </summary>
        /// <param name="ImportFile"></param>
        private void Import(string ImportFile)
        {
            try
            {
                StreamReader reader = new StreamReader(ImportFile);
                while (!reader.EndOfStream)
                {
                    var fields = reader.ReadLine().Split(';', ',');
                    // Decimal mode keeps only digits. Each field split by ';' or ',' becomes its
                    // own line in the box for the current number system.
                    var expr = ItemType.SelectedIndex == 0 ? "[^a-fA-F0-9]" : "[^0-9]";
                    TextBox box = ItemType.SelectedIndex == 0 ? (TextBox)newItem : newDecimalItem;
                    foreach (var str in fields.Where(t => !string.IsNullOrEmpty(t)))
                    {
                        string res = Regex.Replace(str, expr, "");
                        if (res.Length != 0)
                        {
                            box.Text += (res + "\r\n");
                        }
                    }
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ResourceProvider.GetString("Error_SomeError") + ex.Message);
            }
        }
        /// <summary>
        /// Отмечает элементы из списка как записанные и меняет цвет текста
        /// </summary>
        /// <param name="element"></param>
        private void MarkElement(int element)
        {
            // The row text gains a checkmark, so the code written is always taken from
            // RecordToWrite and never from the row text.
            WriteStrs.Items[element].ForeColor = Color.FromArgb(47, 127, 237);
            WriteStrs.Items[element].Text += "  ✓";
        }
        /// <summary>
        /// Функция записи информации на карту либо внутреннюю память считывателя
        /// </summary>
        private void write()
        {
            // Nothing is marked unless the reader reports success. A failed write leaves the code
            // unwritten.
            if (CurrentItem != null && KeyRW.WriteKeyStatic(ByteConverter.StringToByteArrayFastest(CurrentItem.Item)))
            {
                CurrentItem.Handled = true;
                // This uses the record's queue index, which must match its ListView row.
                MarkElement(RecordToWrite.IndexOf(CurrentItem));
                // The next unwritten code (or the selected row) becomes current for the next card.
                SetCurrentItem();
                CardWritten();
            }
        }
        private void CheckCount()
        {
            if (WriteStrs.Items.Count == 0)
            {
                BackToDataInsertion();
            }
        }
        #region Интеграция с MainForm
        /// <summary>
        ///  The purpose of this function is to disable "WRITE" button if some text is white in window.
        /// </summary>
        private void HandleLabel()
        {
            if (!string.IsNullOrWhiteSpace(newItem.Text) || !string.IsNullOrWhiteSpace(newDecimalItem.Text))
            {
                // The Write button ends up disabled on both paths.
                Write.Enabled = false;
                return;
            }
            Write.Enabled = false;
        }
        /// <summary>
        /// Переход в режим записи на карты
        /// </summary>
        private void GoToCardWrite()
        {
            WriteStrs.Visible = true;
            WriteStrs.BringToFront();
            SelectedRecord.Visible = true;
            btnImport.Visible = false;
            // TEMIC counts the same as no card here. Only other card types show the write panel.
            if (ElroliaApiWrapper.ElroliaCurrentCard != CardType.NONE && ElroliaApiWrapper.ElroliaCurrentCard != CardType.TEMIC)
            {
                CardInfo.Visible = true;
                WriteCard.Visible = true;
                WaitingCard.Visible = false;
            }
            else
            {
                WaitingCard.Visible = true;
                CardInfo.Visible = false;
                WriteCard.Visible = false;
            }
            Success.Visible = false;
            AwaitNextCard.Visible = false;
            CardChange();
            AddWrite.Text = ResourceProvider.GetString("BackToRedacting");
            Export.Visible = true;
        }
        #endregion
        /// <summary>
        /// Изменение формы отображения "Карта обнаружена"
        /// </summary>
        private void CardChange()
        {
            // Only a readable card type is queried for existing data. For NONE or TEMIC,
            // PrevWritten keeps its last state.
            if (ElroliaApiWrapper.ElroliaCurrentCard == CardType.NONE || ElroliaApiWrapper.ElroliaCurrentCard == CardType.TEMIC)
            {
                return;
            }
            string data = KeyRW.GetCardData(ElroliaApiWrapper.CardUID);
            if (!string.IsNullOrWhiteSpace(data))
            {
                PrevWritten.Visible = true;
                PrevWritten.Text = ResourceProvider.GetString("PrevCardExists") + data;
                return;
            }
            PrevWritten.Visible = false;
        }
        /// <summary>
        /// Присутствует ли карта? (обработчик события INSERTED)
        /// </summary>
        /// <param name="CardUID">Работает с событниями в ElroliaAPI (INSERTED)</param>
        public void CardFound(byte[] CardUID)
        {
            // Card events are ignored outside card-writing mode.
            if (!WriteStrs.Visible)
            {
                return;
            }
            CardInfo.Visible = true;
            // The card just written is still on the reader. The screen asks for its removal so the
            // next queued code is not written onto it.
            if (LastUID != null && CardUID.SequenceEqual(LastUID))
            {
                WriteCard.Visible = false;
                AwaitNextCard.Visible = true;
                return;
            }
            WaitingCard.Visible = false;
            WriteCard.Visible = true;
            CardChange();
            AwaitNextCard.Visible = false;
            // The record panel comes back only when a new card follows a successful write.
            if (Success.Visible)
            {
                SelectedRecord.Visible = true;
            }
            Success.Visible = false;
        }
        /// <summary>
        /// Карта отсутствует? (обработчик события LOST)
        /// </summary>
        public void CardLost()
        {
            if (!WriteStrs.Visible)
            {
                return;
            }
            WaitingCard.Visible = true;
            CardInfo.Visible = false;
            WriteCard.Visible = false;
            AwaitNextCard.Visible = false;
        }
        /// <summary>
        /// Информация записана на карту
        /// </summary>
        private void CardWritten()
        {
            // Remembers the written card's UID so CardFound can tell when the same card is
            // presented again.
            LastUID = ElroliaApiWrapper.CardUID;
            WriteCard.Visible = false;
            AwaitNextCard.Visible = true;
            Success.Visible = true;
            SelectedRecord.Visible = false;
        }
        /// <summary>
        /// Возвращение к состоянию "Ввод данных"
        /// </summary>
        private void BackToDataInsertion()
        {
            SelectedRecord.Visible = false;
            WriteStrs.Visible = false;
            WriteStrs.Items.Clear();
            btnImport.Visible = true;
            WaitingCard.Visible = false;
            CardInfo.Visible = false;
            WriteCard.Visible = false;
            AwaitNextCard.Visible = false;
            Success.Visible = false;
            AddWrite.Text = ResourceProvider.GetString("GoToWriting");
        }
        /// <summary>
        /// Получить мастер-ключ в виде массива байтов
        /// </summary>
        /// <returns></returns>
        public byte[] GetSecurityKey()
        {
            // An odd-length master code makes this throw.
            return ByteConverter.StringToByteArrayFastest(tbCode.Text);
        }
        /// <summary>
        /// Удаление с помощью клавиши Delete
        /// </summary>
        private void OnKeyUpLb(object sender, KeyEventArgs a)
        {
            if (a.KeyCode == Keys.Delete && WriteStrs.Items.Count == 0)
            {
                CheckCount();
            }
        }
    }
}
