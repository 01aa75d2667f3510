namespace JALRABEX.BusinessLayer 
{

        /// <summary>	
        /// Schema class that defines the static properties that represent all the columns in the RP table.
        /// </summary>
        public class RPDCSchema 
        {

                /// <summary>
                /// Schema for column iRP_id
                /// </summary>
                public static string iRP_id 
                {
                        get 
                        {
                                // Each string returned in this class must match, character for
                                // character, the bracketed column name in RP.CreateTableSQL.
                                // Otherwise queries built from these names will target a column
                                // that does not exist.
                                return "iRP_id";
                        }
                }

                /// <summary>
                /// Schema for column sCompanyCode
                /// </summary>
                public static string sCompanyCode 
                {
                        get 
                        {
                                // sCompanyCode is part of the (sCompanyCode, sRPNum) unique key.
                                // It is also the foreign key to jalrabexCompany.
                                return "sCompanyCode";
                        }
                }

                /// <summary>
                /// Schema for column sRPNum
                /// </summary>
                public static string sRPNum 
                {
                        get 
                        {
                                // sRPNum is the second part of the per-company unique key.
                                return "sRPNum";
                        }
                }

                /// <summary>
                /// Schema for column isRPReceipt
                /// </summary>
                public static string isRPReceipt 
                {
                        get 
                        {
                                // isRPReceipt is a NOT NULL bit, so every row must set it to 0 or
                                // 1.
                                return "isRPReceipt";
                        }
                }

                /// <summary>
                /// Schema for column isRPMisc
                /// </summary>
                public static string isRPMisc 
                {
                        get 
                        {
                                return "isRPMisc";
                        }
                }

                /// <summary>
                /// Schema for column isRPBank
                /// </summary>
                public static string isRPBank 
                {
                        get 
                        {
                                // isRPBank is a nullable bit, unlike isRPReceipt and isRPMisc, so
                                // it can also be NULL.
                                return "isRPBank";
                        }
                }

                /// <summary>
                /// Schema for column dtRPDate
                /// </summary>
                public static string dtRPDate 
                {
                        get 
                        {
                                // dtRPDate is NOT NULL, so every insert must supply a date.
                                return "dtRPDate";
                        }
                }

                /// <summary>
                /// Schema for column sBPCode
                /// </summary>
                public static string sBPCode 
                {
                        get 
                        {
                                return "sBPCode";
                        }
                }

                /// <summary>
                /// Schema for column sBPLocationCode
                /// </summary>
                public static string sBPLocationCode 
                {
                        get 
                        {
                                return "sBPLocationCode";
                        }
                }

                /// <summary>
                /// Schema for column sRPName
                /// </summary>
                public static string sRPName 
                {
                        get 
                        {
                                return "sRPName";
                        }
                }

                /// <summary>
                /// Schema for column sRPChequeName
                /// </summary>
                public static string sRPChequeName 
                {
                        get 
                        {
                                return "sRPChequeName";
                        }
                }

                /// <summary>
                /// Schema for column sRPUEN
                /// </summary>
                public static string sRPUEN 
                {
                        get 
                        {
                                return "sRPUEN";
                        }
                }

                /// <summary>
                /// Schema for column sRPMode
                /// </summary>
                public static string sRPMode 
                {
                        get 
                        {
                                // sRPMode is the foreign key to jalrabexMode.sModeCode. A NULL
                                // value skips the check.
                                return "sRPMode";
                        }
                }

                /// <summary>
                /// Schema for column sRPRef
                /// </summary>
                public static string sRPRef 
                {
                        get 
                        {
                                return "sRPRef";
                        }
                }

                /// <summary>
                /// Schema for column sRPRemark
                /// </summary>
                public static string sRPRemark 
                {
                        get 
                        {
                                return "sRPRemark";
                        }
                }

                /// <summary>
                /// Schema for column sRPComment
                /// </summary>
                public static string sRPComment 
                {
                        get 
                        {
                                return "sRPComment";
                        }
                }

                /// <summary>
                /// Schema for column sRPChartBank
                /// </summary>
                public static string sRPChartBank 
                {
                        get 
                        {
                                // sRPChartBank refers to jalrabexChart.sChartCode through its own
                                // constraint.
                                return "sRPChartBank";
                        }
                }

                /// <summary>
                /// Schema for column sRPChartCharges
                /// </summary>
                public static string sRPChartCharges 
                {
                        get 
                        {
                                // sRPChartCharges also refers to jalrabexChart.sChartCode, under a
                                // separate constraint name.
                                return "sRPChartCharges";
                        }
                }

                /// <summary>
                /// Schema for column sRPChartExchange
                /// </summary>
                public static string sRPChartExchange 
                {
                        get 
                        {
                                // sRPChartExchange is the third column that refers to
                                // jalrabexChart.sChartCode.
                                return "sRPChartExchange";
                        }
                }

                /// <summary>
                /// Schema for column sCurrencyCode
                /// </summary>
                public static string sCurrencyCode 
                {
                        get 
                        {
                                // sCurrencyCode is NOT NULL and is the foreign key to
                                // jalrabexCurrency.
                                return "sCurrencyCode";
                        }
                }

                /// <summary>
                /// Schema for column nRPCharges
                /// </summary>
                public static string nRPCharges 
                {
                        get 
                        {
                                // nRPCharges is numeric(18, 6) NOT NULL, so every insert needs a
                                // value, even if that value is zero.
                                return "nRPCharges";
                        }
                }

                /// <summary>
                /// Schema for column nRPExchange
                /// </summary>
                public static string nRPExchange 
                {
                        get 
                        {
                                return "nRPExchange";
                        }
                }

                /// <summary>
                /// Schema for column sRPTransCurrency
                /// </summary>
                public static string sRPTransCurrency 
                {
                        get 
                        {
                                // sRPTransCurrency holds 3 characters, the same size as
                                // sCurrencyCode, but no foreign key is added for it.
                                return "sRPTransCurrency";
                        }
                }

                /// <summary>
                /// Schema for column nRPTransAmount
                /// </summary>
                public static string nRPTransAmount 
                {
                        get 
                        {
                                return "nRPTransAmount";
                        }
                }

                /// <summary>
                /// Schema for column nRPTransExchange
                /// </summary>
                public static string nRPTransExchange 
                {
                        get 
                        {
                                return "nRPTransExchange";
                        }
                }

                /// <summary>
                /// Schema for column nRPBankAmount
                /// </summary>
                public static string nRPBankAmount 
                {
                        get 
                        {
                                return "nRPBankAmount";
                        }
                }

                /// <summary>
                /// Schema for column isRPVoid
                /// </summary>
                public static string isRPVoid 
                {
                        get 
                        {
                                return "isRPVoid";
                        }
                }

                /// <summary>
                /// Schema for column isRPAC
                /// </summary>
                public static string isRPAC 
                {
                        get 
                        {
                                return "isRPAC";
                        }
                }

                /// <summary>
                /// Schema for column isRPBearer
                /// </summary>
                public static string isRPBearer 
                {
                        get 
                        {
                                return "isRPBearer";
                        }
                }

                /// <summary>
                /// Schema for column isRPRemark
                /// </summary>
                public static string isRPRemark 
                {
                        get 
                        {
                                return "isRPRemark";
                        }
                }

                /// <summary>
                /// Schema for column isPrintLH
                /// </summary>
                public static string isPrintLH 
                {
                        get 
                        {
                                return "isPrintLH";
                        }
                }

                /// <summary>
                /// Schema for column sRPDocuProperties
                /// </summary>
                public static string sRPDocuProperties 
                {
                        get 
                        {
                                // sRPDocuProperties is an ntext column, which has no length limit.
                                return "sRPDocuProperties";
                        }
                }

                /// <summary>
                /// Schema for column sLayoutCode
                /// </summary>
                public static string sLayoutCode 
                {
                        get 
                        {
                                return "sLayoutCode";
                        }
                }

                /// <summary>
                /// Schema for column sLayoutSize
                /// </summary>
                public static string sLayoutSize 
                {
                        get 
                        {
                                return "sLayoutSize";
                        }
                }

                /// <summary>
                /// Schema for column sDocuTitle
                /// </summary>
                public static string sDocuTitle 
                {
                        get 
                        {
                                return "sDocuTitle";
                        }
                }

                /// <summary>
                /// Schema for column sDocuRef1
                /// </summary>
                public static string sDocuRef1 
                {
                        get 
                        {
                                return "sDocuRef1";
                        }
                }

                /// <summary>
                /// Schema for column sDocuRef2
                /// </summary>
                public static string sDocuRef2 
                {
                        get 
                        {
                                return "sDocuRef2";
                        }
                }

                /// <summary>
                /// Schema for column sDocuRef3
                /// </summary>
                public static string sDocuRef3 
                {
                        get 
                        {
                                return "sDocuRef3";
                        }
                }

                /// <summary>
                /// Schema for column sDocuRef4
                /// </summary>
                public static string sDocuRef4 
                {
                        get 
                        {
                                return "sDocuRef4";
                        }
                }

                /// <summary>
                /// Schema for column sDocuRef5
                /// </summary>
                public static string sDocuRef5 
                {
                        get 
                        {
                                return "sDocuRef5";
                        }
                }

                /// <summary>
                /// Schema for column sPeppolData
                /// </summary>
                public static string sPeppolData 
                {
                        get 
                        {
                                // sPeppolData is an nvarchar(MAX) column, which has no length
                                // limit.
                                return "sPeppolData";
                        }
                }

                /// <summary>
                /// Schema for column dtPostDate
                /// </summary>
                public static string dtPostDate 
                {
                        get 
                        {
                                // dtPostDate is NOT NULL, just like dtRPDate.
                                return "dtPostDate";
                        }
                }

                /// <summary>
                /// Schema for column sInsert_id
                /// </summary>
                public static string sInsert_id 
                {
                        get 
                        {
                                return "sInsert_id";
                        }
                }

                /// <summary>
                /// Schema for column dtInsert_dt
                /// </summary>
                public static string dtInsert_dt 
                {
                        get 
                        {
                                return "dtInsert_dt";
                        }
                }

                /// <summary>
                /// Schema for column sLastUpdate_id
                /// </summary>
                public static string sLastUpdate_id 
                {
                        get 
                        {
                                return "sLastUpdate_id";
                        }
                }

                /// <summary>
                /// Schema for column dtLastUpdate_dt
                /// </summary>
                public static string dtLastUpdate_dt 
                {
                        get 
                        {
                                return "dtLastUpdate_dt";
                        }
                }

                /// <summary>
                /// Schema for column iConcurrency_id
                /// </summary>
                public static string iConcurrency_id 
                {
                        get 
                        {
                                // iConcurrency_id is a nullable smallint.
                                return "iConcurrency_id";
                        }
                }	

                ///<summary>
                /// Declares the max length for iRP_id
                ///</summary>
                public static int iRP_idMaxLength {
                        // The MaxLength properties below use one rule. A value of 0 means the
                        // column is not a bounded string (int, bit, datetime, numeric or
                        // smallint), so no length check applies.
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for sCompanyCode
                ///</summary>
                public static int sCompanyCodeMaxLength {
                        // This is 4, matching nvarchar(4) in CreateTableSQL. A longer value would
                        // be rejected by SQL Server on insert or update.
                        get { return 4;}
                }

                ///<summary>
                /// Declares the max length for sRPNum
                ///</summary>
                public static int sRPNumMaxLength {
                        // This is 20, from nvarchar(20). sRPNum is part of the unique key, so
                        // shortening the key too far can make two different numbers collide.
                        get { return 20;}
                }

                ///<summary>
                /// Declares the max length for isRPReceipt
                ///</summary>
                public static int isRPReceiptMaxLength {
                        // This is 0 because isRPReceipt is a bit column.
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for isRPMisc
                ///</summary>
                public static int isRPMiscMaxLength {
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for isRPBank
                ///</summary>
                public static int isRPBankMaxLength {
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for dtRPDate
                ///</summary>
                public static int dtRPDateMaxLength {
                        // This is 0 because dtRPDate is a datetime column.
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for sBPCode
                ///</summary>
                public static int sBPCodeMaxLength {
                        // This is 20, matching nvarchar(20) for sBPCode.
                        get { return 20;}
                }

                ///<summary>
                /// Declares the max length for sBPLocationCode
                ///</summary>
                public static int sBPLocationCodeMaxLength {
                        // This is 10, matching nvarchar(10) for sBPLocationCode.
                        get { return 10;}
                }

                ///<summary>
                /// Declares the max length for sRPName
                ///</summary>
                public static int sRPNameMaxLength {
                        // This is 100, matching nvarchar(100). sRPChequeName below has the same
                        // limit.
                        get { return 100;}
                }

                ///<summary>
                /// Declares the max length for sRPChequeName
                ///</summary>
                public static int sRPChequeNameMaxLength {
                        get { return 100;}
                }

                ///<summary>
                /// Declares the max length for sRPUEN
                ///</summary>
                public static int sRPUENMaxLength {
                        // This is 50, matching nvarchar(50) for sRPUEN.
                        get { return 50;}
                }

                ///<summary>
                /// Declares the max length for sRPMode
                ///</summary>
                public static int sRPModeMaxLength {
                        // This is 10, from nvarchar(10). The referenced jalrabexMode.sModeCode has
                        // to accept values of this length for the foreign key to hold.
                        get { return 10;}
                }

                ///<summary>
                /// Declares the max length for sRPRef
                ///</summary>
                public static int sRPRefMaxLength {
                        get { return 50;}
                }

                ///<summary>
                /// Declares the max length for sRPRemark
                ///</summary>
                public static int sRPRemarkMaxLength {
                        // This is 4000, the largest bounded nvarchar size. sRPComment below has
                        // the same limit.
                        get { return 4000;}
                }

                ///<summary>
                /// Declares the max length for sRPComment
                ///</summary>
                public static int sRPCommentMaxLength {
                        get { return 4000;}
                }

                ///<summary>
                /// Declares the max length for sRPChartBank
                ///</summary>
                public static int sRPChartBankMaxLength {
                        // This is 20. All three chart columns share this length, because they
                        // refer to the same sChartCode column.
                        get { return 20;}
                }

                ///<summary>
                /// Declares the max length for sRPChartCharges
                ///</summary>
                public static int sRPChartChargesMaxLength {
                        get { return 20;}
                }

                ///<summary>
                /// Declares the max length for sRPChartExchange
                ///</summary>
                public static int sRPChartExchangeMaxLength {
                        get { return 20;}
                }

                ///<summary>
                /// Declares the max length for sCurrencyCode
                ///</summary>
                public static int sCurrencyCodeMaxLength {
                        // This is 3, matching nvarchar(3). sRPTransCurrency uses the same limit.
                        get { return 3;}
                }

                ///<summary>
                /// Declares the max length for nRPCharges
                ///</summary>
                public static int nRPChargesMaxLength {
                        // This is 0 because numeric(18, 6) has precision and scale, not a
                        // character length.
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for nRPExchange
                ///</summary>
                public static int nRPExchangeMaxLength {
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for sRPTransCurrency
                ///</summary>
                public static int sRPTransCurrencyMaxLength {
                        get { return 3;}
                }

                ///<summary>
                /// Declares the max length for nRPTransAmount
                ///</summary>
                public static int nRPTransAmountMaxLength {
                        // This is 0 for the same reason as nRPCharges: the column is numeric(18,
                        // 6).
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for nRPTransExchange
                ///</summary>
                public static int nRPTransExchangeMaxLength {
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for nRPBankAmount
                ///</summary>
                public static int nRPBankAmountMaxLength {
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for isRPVoid
                ///</summary>
                public static int isRPVoidMaxLength {
                        // This is 0 because isRPVoid is a bit column.
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for isRPAC
                ///</summary>
                public static int isRPACMaxLength {
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for isRPBearer
                ///</summary>
                public static int isRPBearerMaxLength {
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for isRPRemark
                ///</summary>
                public static int isRPRemarkMaxLength {
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for isPrintLH
                ///</summary>
                public static int isPrintLHMaxLength {
                        // This is 0 because isPrintLH is a bit column.
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for sRPDocuProperties
                ///</summary>
                public static int sRPDocuPropertiesMaxLength {
                        // -1 marks a column with no length limit. Here that is an ntext column,
                        // and sPeppolData uses the same value for nvarchar(MAX). A check that
                        // treats every positive value as a limit must handle -1 separately.
                        get { return -1;}
                }

                ///<summary>
                /// Declares the max length for sLayoutCode
                ///</summary>
                public static int sLayoutCodeMaxLength {
                        // This is 10, matching nvarchar(10). sLayoutSize has the same limit.
                        get { return 10;}
                }

                ///<summary>
                /// Declares the max length for sLayoutSize
                ///</summary>
                public static int sLayoutSizeMaxLength {
                        get { return 10;}
                }

                ///<summary>
                /// Declares the max length for sDocuTitle
                ///</summary>
                public static int sDocuTitleMaxLength {
                        // This is 50, matching nvarchar(50). sDocuRef1 to sDocuRef5 below use the
                        // same limit.
                        get { return 50;}
                }

                ///<summary>
                /// Declares the max length for sDocuRef1
                ///</summary>
                public static int sDocuRef1MaxLength {
                        get { return 50;}
                }

                ///<summary>
                /// Declares the max length for sDocuRef2
                ///</summary>
                public static int sDocuRef2MaxLength {
                        get { return 50;}
                }

                ///<summary>
                /// Declares the max length for sDocuRef3
                ///</summary>
                public static int sDocuRef3MaxLength {
                        get { return 50;}
                }

                ///<summary>
                /// Declares the max length for sDocuRef4
                ///</summary>
                public static int sDocuRef4MaxLength {
                        get { return 50;}
                }

                ///<summary>
                /// Declares the max length for sDocuRef5
                ///</summary>
                public static int sDocuRef5MaxLength {
                        get { return 50;}
                }

                ///<summary>
                /// Declares the max length for sPeppolData
                ///</summary>
                public static int sPeppolDataMaxLength {
                        // This is -1 because the column is nvarchar(MAX), so it has no length
                        // limit.
                        get { return -1;}
                }

                ///<summary>
                /// Declares the max length for dtPostDate
                ///</summary>
                public static int dtPostDateMaxLength {
                        // This is 0 because dtPostDate is a datetime column.
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for sInsert_id
                ///</summary>
                public static int sInsert_idMaxLength {
                        // This is 50, matching nvarchar(50). sLastUpdate_id below has the same
                        // limit.
                        get { return 50;}
                }

                ///<summary>
                /// Declares the max length for dtInsert_dt
                ///</summary>
                public static int dtInsert_dtMaxLength {
                        // This is 0 because dtInsert_dt is a datetime column.
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for sLastUpdate_id
                ///</summary>
                public static int sLastUpdate_idMaxLength {
                        get { return 50;}
                }

                ///<summary>
                /// Declares the max length for dtLastUpdate_dt
                ///</summary>
                public static int dtLastUpdate_dtMaxLength {
                        get { return 0;}
                }

                ///<summary>
                /// Declares the max length for iConcurrency_id
                ///</summary>
                public static int iConcurrency_idMaxLength {
                        // This is 0 because iConcurrency_id is a smallint column.
                        get { return 0;}
                }



        } //end of RPDCSchema
} //end of namespace JALRABEX.BusinessLayer
