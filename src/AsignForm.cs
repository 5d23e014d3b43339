/*
 * Runs a modal dialog that maps ten controller-button slots to DirectInput button numbers for one
 * device. ShowMiniForm creates the form, shows it, and returns devInfo. The OK handler fills
 * devInfo from the combo boxes, while Cancel and device removal set it to null. On load, every
 * combo box is filled with Define.DeviceNon followed by the device's button numbers, and a 33 ms
 * timer is started. Each tick flashes the picture paired with the focused combo box and polls the
 * device. A pressed button number is written into the focused combo box and focus moves to the
 * next slot, so pressing buttons in order assigns the slots in turn.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;

namespace AsignDInput
{
    /// <summary>スティック再アサインフォーム</summary>
    public partial class AsignForm : Form
    {

        /// <summary>対象デバイス情報</summary>
        public DeviceInfo devInfo;

        // <summary>フラッシュカウンタ</summary>
        int flashCounter = Define.StartCounter;

        //スティック再アサインフォームタイマ
        System.Windows.Forms.Timer AsignTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// These names are looked up through Controls[name], so each must equal a Designer Name and
        /// belong to a direct child of the form. The order of the names is also the order in which
        /// focus advances after each press, wrapping from Start back to A.
        /// </summary>
        private string[] btnTbl =
        {
            "cbBtnA",       //0
            "cbBtnB",       //1
            "cbBtnX",       //2
            "cbBtnY",       //3
            "cbBtnLB",      //4
            "cbBtnRB",      //5
            "cbBtnLT",      //6
            "cbBtnRT",      //7
            "cbBtnBack",    //8
            "cbBtnStart",   //9
        };


        /// <summary>
        /// This array runs parallel to btnTbl: the entry at each index is the picture for the combo
        /// box at the same index. Reordering one array without the other would flash and select the
        /// wrong pairs.
        /// </summary>
        private string[] picTbl =
        {
            "pbBtnA",       //0
            "pbBtnB",       //1
            "pbBtnX",       //2
            "pbBtnY",       //3
            "pbBtnLB",      //4
            "pbBtnRB",      //5
            "pbBtnLT",      //6
            "pbBtnRT",      //7
            "pbBtnBack",    //8
            "pbBtnStart",   //9
        };

        /// <summary>再アサインフォームの表示</summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public static DeviceInfo ShowMiniForm(DeviceInfo info)
        {
            // ShowDialog blocks until Close is called. devInfo is therefore read only after the
            // OK, Cancel, removal or window-close path has set it, and before Dispose.
            AsignForm f = new AsignForm(info);
            f.ShowDialog();
            DeviceInfo result = f.devInfo;
            f.Dispose();
            return result;
        }

        /// <summary>コンストラクタ</summary>
        /// <param name="info"></param>
        public AsignForm(DeviceInfo info)
        {
            InitializeComponent();
            devInfo = info;
        }

        /// <summary>ロードイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AsignForm_Load(object sender, EventArgs e)
        {
            //DirectInput初期化
            MainForm.DInput.Initialize(IntPtr.Zero);
            //デバイス名取得
            this.Text = MainForm.DInput.GetDeviceName(devInfo.Guid);

            // This count decides how many numbered items each combo box gets.
            int numButtons = MainForm.DInput.GetNumberButtons(devInfo.Guid);

            // A device with too few buttons only gets a warning. The form still opens, with
            // whatever buttons the device has.
            if (numButtons < Define.NeedButton)
            {
                MessageBox.Show("Button the required number is not enough.", "Warning",  //ボタンが必要数ありません
                                 MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            //コンボボックス内項目
            foreach (String cbname in btnTbl)
            {
                var cb = (ComboBox)Controls[cbname];
                // Each list starts with Define.DeviceNon and then holds "0" to "n-1". For example,
                // 4 buttons give DeviceNon, "0", "1", "2", "3", and 0 buttons give DeviceNon
                // alone.
                cb.Items.Add(Define.DeviceNon);
                for (int i = 0; i < numButtons; i++)
                {
                    cb.Items.Add(i.ToString());
                }
            }

            //初期値の設定
            // Text can only take a value that is already in the list, so the items must be added
            // before these assignments.
            cbBtnA.Text     = devInfo.KeyA;
            cbBtnB.Text     = devInfo.KeyB;
            cbBtnX.Text     = devInfo.KeyX;
            cbBtnY.Text     = devInfo.KeyY;
            cbBtnLT.Text    = devInfo.KeyLT;
            cbBtnLB.Text    = devInfo.KeyLB;
            cbBtnRT.Text    = devInfo.KeyRT;
            cbBtnRB.Text    = devInfo.KeyRB;
            cbBtnBack.Text  = devInfo.KeyBack;
            cbBtnStart.Text = devInfo.KeyStart;

            // ダブルバッファ
            foreach (var picName in picTbl)
            {
                // Every picture is invalidated on each timer tick, so each one is passed through
                // Program.EnableDoubleBuffering.
                Program.EnableDoubleBuffering(Controls[picName]);
            }


            // ラベルはピクチャボックスに登録する
            pbBtnBack.Controls.Add(lbBack);
            // After reparenting, the label's Location is relative to the picture box, so the
            // picture's offset is subtracted. For example, lbBack at (119,20) minus pbBtnBack at
            // (102,12) gives (17,8), and lbStart ends at (16,8).
            lbBack.Top = lbBack.Top - pbBtnBack.Top;
            lbBack.Left = lbBack.Left - pbBtnBack.Left;
            pbBtnStart.Controls.Add(lbStart);
            lbStart.Top = lbStart.Top - pbBtnStart.Top;
            lbStart.Left = lbStart.Left - pbBtnStart.Left;

            // タイマスタート
            AsignTimer.Tick += new EventHandler(timerCallBack);
            // At 33 ms per tick the timer fires about 30 times a second. With 6 degrees per tick,
            // |sin| repeats every 180 degrees, which is 30 ticks, or roughly one flash per second.
            AsignTimer.Interval = 33;
            AsignTimer.Start();
        }

        //
        // タイマーコールバック
        //                  
        public void timerCallBack(object sender, EventArgs e)
        {
            // フラッシュ
            flashCounter = (flashCounter + 6) % 360;

            //ボタン用フラッシュ
            foreach (var name in btnTbl)
            {
                // The position of the name in btnTbl selects the matching picture from picTbl.
                int index = Array.IndexOf(btnTbl, name);
                Control c = this.Controls[name];
                Control p = this.Controls[picTbl[index]];

                if (c != null && p != null)
                {
                    // フォーカスのあるボタンだけフラッシュ
                    if (c.Name == ActiveControl.Name) //フォーカスがあるボタン
                    {
                        // The brightness b runs from 127 to 255. At a counter of 90, sin is 1 and
                        // b is 255, giving white. At a counter of 0 or 180, b is 127, giving
                        // (255,127,127), a pink tint.
                        double a = Math.Abs(Math.Sin((flashCounter / 180f) * Math.PI));
                        int b = (int)(128 * a) + 127;
                        p.BackColor = Color.FromArgb(255, b, b);
                    }
                    else
                    {
                        // Each unfocused picture is reset to white, so the flash follows focus as
                        // it moves.
                        p.BackColor = Color.FromArgb(255, 255, 255);
                    }
                    p.Invalidate();
                }
            }

            // デバイスの状態を取得する
            MainForm.DInput.Acquire();

            // もし、デバイスが取り外されていたら、ダイアログを閉じる
            if (!MainForm.DInput.IsExistDevice(devInfo.Guid))
            {
                // The timer is stopped before MessageBox.Show because the box pumps messages, and
                // further ticks would otherwise run during it. Setting devInfo to null makes
                // ShowMiniForm return null.
                AsignTimer.Stop();
                MessageBox.Show("Joystick device has been removed.", "Error", //ジョイスティックデバイスが取り外されました
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
                devInfo = null;
                AsignTimer.Stop();
                Close();
                return;
            }


            // DirectInput 状態を反映する
            int buttonNum = MainForm.DInput.GetButton(devInfo.Guid);
            // Only a non-negative result is treated as a pressed button.
            if (buttonNum >= 0)
            {
                Control c = ActiveControl;
                int index = Array.IndexOf(btnTbl, c.Name);
                // A press counts only while a mapping combo box has focus. When OK or Cancel is
                // focused, IndexOf returns -1 and the press is ignored.
                if (index >= 0)
                {
                    c.Text = buttonNum.ToString();
                    // This step advances and wraps around. For example, focus on cbBtnStart (index
                    // 9) gives (9+1)%10 = 0, so focus moves to cbBtnA. The flash counter is reset
                    // so the new slot starts its flash from the same phase.
                    index = (index + 1) % btnTbl.Count();
                    // 次のフォームにフォーカス移動
                    Controls[btnTbl[index]].Select();
                    flashCounter = Define.StartCounter;
                }
            }
        }


        /// <summary>OKボタンクリック</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each combo box's Text is copied into its devInfo field. ShowMiniForm then returns
            // this updated object.
            devInfo.KeyA = cbBtnA.Text;
            devInfo.KeyB = cbBtnB.Text;
            devInfo.KeyX = cbBtnX.Text;
            devInfo.KeyY = cbBtnY.Text;
            devInfo.KeyLT = cbBtnLT.Text;
            devInfo.KeyLB = cbBtnLB.Text;
            devInfo.KeyRT = cbBtnRT.Text;
            devInfo.KeyRB = cbBtnRB.Text;
            devInfo.KeyBack = cbBtnBack.Text;
            devInfo.KeyStart = cbBtnStart.Text;
            Close();
        }

        /// <summary>Cancelボタンクリック</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // A null devInfo tells ShowMiniForm's caller that nothing was accepted. Closing the
            // window by its frame leaves devInfo as it was passed in.
            devInfo = null;
            Close();
        }

        // 
        // ボタン画像クリック
        //                
        private void pbBtn_Click(object sender, EventArgs e)
        {
            PictureBox src = (PictureBox)sender;

            // The clicked picture's index in picTbl selects the combo box to focus. Selecting it
            // makes that slot flash and receive the next press.
            int index = Array.IndexOf(picTbl, src.Name);
            if (index < 0)
            {
                return;
            }
            // フラッシュ開始
            Controls[btnTbl[index]].Select();
        }

        // 
        // 終了イベント
        //                
        private void FormAsign_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is stopped here as well, so it ends on every close path, including the
            // window's close box.
            AsignTimer.Stop();
        }

        //
        // バック文字クリックイベント
        //
        private void lbBack_Click(object sender, EventArgs e)
        {
            // The label sits on top of the picture and takes its clicks, so each click is
            // forwarded with the picture as the sender.
            pbBtn_Click(pbBtnBack, null);
        }

        //
        // スタート文字クリックイベント
        //
        private void lbStart_Click(object sender, EventArgs e)
        {
            pbBtn_Click(pbBtnStart, null);
        }
    }
}
