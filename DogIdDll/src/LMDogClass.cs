/*
 * Checks whether the ID stored in an attached hardware dongle matches any "id" element of an XML
 * file kept inside a password-protected zip archive. IsCheck drives the flow: CreatFile has
 * GetDogId read the dongle ID into DogId_, extracts the XML to a temporary file, and ReadXml sets
 * Is_ on a match. Is_ is never reset, so once true it stays true for this instance.
 */
using System;
using System.IO;
using C1.C1Zip;
using LMSoftDogDotNet;
using System.Xml;

namespace DogIdDll
{
  public class LMDogClass
  {
    private string dog_ = "", ZipPass = "ZIP_PASSWORD_PLACEHOLDER", DogXml = "DogXml.xml";

    private bool Is_ = false;

    private string DogId_ = "";

    public LMDogClass()
    {
    }
    
    public string DogFile
    {
      get{return dog_;}
      set{dog_ = value;}
    }

    private void GetDogId()
    { 
      string DogId = "";
      try
      {
        CLMSoftDogClass dog = new CLMSoftDogClass();         
        // Nothing is read unless opening returns 0; any other result or an exception leaves DogId_
        // empty.
        long lRet = dog.DOGOPEN(13885,41667,44306,4783);//打开加密狗
        if (lRet == 0)
        {  
          //验证开发者代码
          lRet = dog.DOGCHECK(60885);
          int address = 0;
          System.Text.StringBuilder sb = new System.Text.StringBuilder();
          //读内部自定义自己内容
          while(dog.DOGREAD(address) == 0)  
          {
            int dd = dog.nReadValue;
            // A four-digit hex word becomes two characters, low byte first: 0x4449 gives 'I' then
            // 'D', so "ID"; shorter values become one character.
            string hex = dd.ToString("X");   
            if (hex.Length==4)
            {
              char r1 = (char)int.Parse(hex.Substring(0,2), System.Globalization.NumberStyles.HexNumber);
              char r2 = (char)int.Parse(hex.Substring(2), System.Globalization.NumberStyles.HexNumber);
              sb.Append(r2);
              sb.Append(r1);
            }
            else
            {
              char r = (char)int.Parse(hex, System.Globalization.NumberStyles.HexNumber);
              sb.Append(r);
            }                                           
            address ++;                      
          }
          string str = sb.ToString();   
          // If several segments start with "ID=", the last one wins.
          string[] dr = str.Split(';');
          foreach (string c in dr)
          {            
            if(c.StartsWith("ID="))
            {
              DogId = c.Substring(3).Trim();
            }                          
          }
        }
      }
      catch
      {
      }
      DogId_ = DogId;
    }
    private void CreatFile()
    {
      try
      {
        GetDogId(); 
        // With an empty DogFile no archive is read, and IsCheck returns Is_ unchanged.
        if (dog_ != "")
        {
          string UserPath = System.IO.Path.GetTempPath()+@"\dt.dll";
          if ( File.Exists(UserPath))
          {
            File.Delete(UserPath);
          }    
          C1ZipFile zip = new C1ZipFile();
          zip.Password = ZipPass;
          zip.Open(dog_);          
          zip.Entries.Extract(DogXml,UserPath);
          ReadXml(UserPath); 
          try
          {
            File.Delete(UserPath); 
          }
          catch
          {
          }
        } 
      }
      catch(Exception ex)
      {
        throw ex; 
      }      
    }
    
    private void ReadXml(string FileName)
    {
      XmlDocument doc = new XmlDocument();              
      // A null resolver stops the load from fetching external DTDs or entities.
      doc.XmlResolver = null;
      doc.Load(FileName);
      XmlNodeList list = doc.GetElementsByTagName("id");  
      foreach (XmlNode node in list)
      { 
        string UserId = node.InnerText;
        // Blank ids are skipped, so an empty dongle ID can never match.
        if (UserId != null &&UserId.Trim() != "" && DogId_ == UserId.Trim())
        {
          Is_ = true;
          break;
        }       
      }
      doc = null;
    }

    public bool IsCheck()
    {
      CreatFile();
      return Is_;
    }
  }
}
