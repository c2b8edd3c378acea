/*
 * Recovers from a failed record write by disposing loaded resource groups one at a time, in table
 * order, until the output stream flushes. Every group disposed along the way is then reloaded from
 * the record store.
 */
using System;
using bririlin.unity.io;
using form;
using bririlin.common.cfg;
using bririlin.unity.util;
using bririlin.unity.ui;
using java.io;

namespace main
{
    public class RecordStoreResume : RecordStoreListener
    {
        public RecordStoreResume()
        {
        }


        /// <summary>
        /// A null manager is skipped, but the counters still advance. For example, if the flush
        /// succeeds right after the second group is disposed, loadNum is 2 and groups 0 and 1 are
        /// reloaded. The method returns false only when the flush still fails after the last entry.
        /// </summary>
        public bool OnWriteRecordError(DataOutputStream dos, Exception err)
        {
            AppData appData = AppData.GetInstance();
            object[][] res = {    
    	        new object[]{ AppData.resCom_ , new int[]{ 1}},
    	        new object[]{ AppData.resBack_ , new int[]{ 5}},
    	        new object[]{ AppData.resEvent_ , new int[]{ 9}},
    	        new object[]{ AppData.resHead_ , new int[]{ 2}},
    	        new object[]{ AppData.resBodyUpper_ , new int[]{ 4}}

            };
            int loadNum = 1;
            try{
                for (int n = 0; n < res.Length; n++, loadNum++){
                    if (Config.PRINT){
                        Log.Info("書き込み失敗:step-" + n);
                    }
                    ResourceManager r = (ResourceManager)res[n][0];
                    int[] ids = (int[])res[n][1];
                    if (r == null)	
                        continue;
				
                    r.Dispose();
				
                    try{
                        dos.Flush();
                        break;
                    }catch (Exception e){
                        if (n == res.Length - 1){
                            return false;
                        }
                    }
                }
            }finally{
                // loadNum exceeds the table length when the loop reaches its end, so it is clamped
                // first. Each listed record id is reloaded with argument 3, and an individual load
                // failure is ignored.
                if (loadNum > res.Length){
                    loadNum = res.Length;
                }
                for (int i = 0; i < loadNum; i++){
                    ResourceManager r = (ResourceManager)res[i][0];
                    int[] ids = (int[])res[i][1];
                    if (r == null) continue;

                    for (int j = 0; j < ids.Length; j++){
                        try{
                            r.Load(RecordStore.ReadRecord(1, ids[j]), 3);
                        }catch (Exception e){}
                    }
                }
            }
            return true;
        }
    }

}
