 /*
  * Exception carrying only a message; BgmManagerView throws it for unknown track ids.
  */
 using System;
 
 public class SoundException : Exception {
 
     public SoundException(string message):base(message){
 
     }
 
 
 }
