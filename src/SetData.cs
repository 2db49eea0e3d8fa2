/*
 * Holds the unit's setting bytes together with the status values read back from the unit, plus a
 * few values for buttons that are not on this screen. Because this is a struct, assigning it
 * copies every field, so changing a copy never changes the stored value.
 */
namespace ITF_7400Tool
{
    //------------------------------------------------------------------
    // 概要 :本体の設定値と状態値
    //       bt～ は本体へ送る設定バイト (No Data は範囲外の値)、
    //       btAcquisitionStartTimeCode は本体側のコード、btAcquisitionStartTime はコンボの番号
    //------------------------------------------------------------------
    public struct SetData
    {
        public byte btscaler_on;
        public byte btscaler_asp;
        /// <summary>
        /// Stores the CMB_scaler item index directly: choosing item 3 stores 3.
        /// </summary>
        public byte btscaler;
        public byte Data7400_1;
        public byte Data7400_2;
        public byte Data7400_3;
        public byte Data7400_4;
        public byte btImageSelect;
        public byte btHDCP_ReSet;
        public byte btHDCP_MaskColor;
        public byte btHDCP_CuttingDetectionTime;
        public byte btHDCPSelect;
        public byte btBTN_Cutting_Conditions;
        public byte btBTN_Waiting_Times;
        public byte btAcquisitionStartTimeCode;
        /// <summary>
        /// Saved to the settings file as the raw combo index, so item 4 is written as 4.
        /// </summary>
        public byte btAcquisitionStartTime;
        public byte btSDISelect;
        public byte btAnalogAttenuator;
        public byte Yobi_02;
        public byte Yobi_03;
        public byte Yobi_04;
        public byte Yobi_05;
        public byte Yobi_06;
        public byte Yobi_07;

        //状態値
        public byte btSDI_H1;
        public byte btSDI_H2;
        public byte btSDI_H3;
        public byte btSDI_H4;
        public byte btSDI_V1;
        public byte btSDI_V2;
        public byte btSDI_V3;
        public byte btSDI_V4;
        /// <summary>
        /// The frame rate and the SDI error are the only status values kept as double rather than
        /// as a raw byte.
        /// </summary>
        public double dbFrameRate;
        public byte btInputFormat;
        public double dbSDIError;
        public byte btHDMI_edid_write;

        //この画面に無いボタン用
        public byte btvol_input;
        public byte btOutPut_Image;
        public byte btOutPut_Audio;
    }
}
