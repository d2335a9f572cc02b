/*
 * Turns a numeric error code into a fixed English message by casting it to the ErrorValues
 * enumeration and matching it in a single switch. The class keeps no state, so GetErrorMessage
 * needs no setup before it is called. Each named code yields one literal string, and any other
 * value falls through to a generic text, so the method always returns a non-null string.
 * Angle-bracket markers such as <Inputfile> or <format> are returned as written, and nothing here
 * fills them in.
 */
using System;

namespace DRARINIX.CADDocuments
{
    /// <summary>
    /// Holds only a static method and is sealed and internal, so it is used through the type name
    /// from within this assembly.
    /// </summary>
    internal sealed class ErrorInfo
    {
       
        /// <summary>
        /// Function to get the meaning of the error message
        /// </summary>
        /// <param name="errNumber">Error number that was returned by the errror/warning</param>
        /// <returns>meaning of the error message</returns>
        public static string GetErrorMessage(int errNumber)
        {
            // Starts as null, but every switch branch, default included, assigns it, so null never
            // reaches the return.
            String errorMsg = null;

            // Casting an int to an enum does not check that the value is defined, so a number such
            // as -1 or 9999 is accepted here and simply matches no named case.
            switch ((ErrorValues)errNumber)
            {
                // The input-file cases come first: a missing file, no read permission, an invalid
                // format, no file given and a general problem each get their own text.
                case ErrorValues.DRARINIX_ERR_INPUTFILE_NOTEXIST:
                    errorMsg = "<Inputfile> file does not exist";
                    break;
                case ErrorValues.DRARINIX_ERR_INPUTFILE_NOREAD:
                    errorMsg = "<Inputfile> file does not have read permission";
                    break;
                case ErrorValues.DRARINIX_ERR_INPUTFILE_INVALID:
                    errorMsg = "Invalid <format> input file";
                    break;
                case ErrorValues.DRARINIX_ERR_INPUTFILE_NOTSPECIFIED:
                    errorMsg = "Input file not specified";
                    break;
                case ErrorValues.DRARINIX_ERR_INPUTFILE_PROBLEM:
                    errorMsg = "Problem with <Inputfile> file";
                    break;
                // These cases cover output and environment problems: write permission, file
                // creation, work directory access, installation and session start rather than
                // input content.
                case ErrorValues.DRARINIX_ERR_OUTPUTFILE_INVALID:
                    errorMsg = "Check the write permissions of <filename> output file";
                    break;
                case ErrorValues.DRARINIX_ERR_OUTPUTFILE_NOTCREATED:
                    errorMsg = "Failed to create output <format> file";
                    break;
                case ErrorValues.DRARINIX_ERR_WORKDIR_NO_WRITEACCESS:
                    errorMsg = "Cannot use the work directory - no write permission";
                    break;
                case ErrorValues.DRARINIX_ERR_ERRORFILE_NOTEXIST:
                    errorMsg = "Unable to access error message text file <textfile.txt>";
                    break;
                case ErrorValues.DRARINIX_ERR_SCHEMA_NOTEXIST:
                    errorMsg = "Unable to access schema directory";
                    break;
                case ErrorValues.DRARINIX_ERR_INSTALL_DIR:
                    errorMsg = "Installation directory error";
                    break;
                case ErrorValues.DRARINIX_ERR_INIT_ENVIRONMENT:
                    errorMsg = "Failed to initialize environment";
                    break;
                case ErrorValues.DRARINIX_ERR_SESSION_NOTSTART:
                    errorMsg = "Cannot start < environment > session";
                    break;
                case ErrorValues.DRARINIX_ERR_VERSION_UNSUPPORT:
                    errorMsg = "UnSupported <input format> file version";
                    break;
                case ErrorValues.DRARINIX_ERR_ENTITIES_NOTEXIST:
                    errorMsg = "Supported entities are not available in <filename> file";
                    break;
                case ErrorValues.DRARINIX_ERR_PRODUCT_NO_COMPONENTS:
                    errorMsg = "Referenced components in <Assembly file name> file are not found";
                    break;
                case ErrorValues.DRARINIX_ERR_INVALID_OPTIONS:
                    errorMsg = "Invalid options specified for processing";
                    break;
                // These cases cover toolkit and licensing problems, plus a fatal code that has its
                // own text distinct from the default message.
                case ErrorValues.DRARINIX_ERR_FILE_SHARE_VIOLATION:
                    errorMsg = "<filename> file has share violation";
                    break;
                case ErrorValues.DRARINIX_ERR_FAILED_LOAD_TOOLKIT:
                    errorMsg = "Failed to load dll <toolkit.dll>";
                    break;
                case ErrorValues.DRARINIX_ERR_LICENSE_NOTFOUND:
                    errorMsg = "License check is unsuccessful";
                    break;
                case ErrorValues.DRARINIX_ERR_TRANSLATION_EXCEPTION:
                    errorMsg = "Unknown exception in toolkit";
                    break;
                case ErrorValues.DRARINIX_ERR_FATAL:
                    errorMsg = "Fatal Error while processing";
                    break;
                // These cases cover CATIA V4 models and session files, including invalid model
                // numbers, sessions with no models or only invalid ones, and units other than
                // millimetres or inches.
                case ErrorValues.DRARINIX_ERR_INVALID_V4MODEL:
                    errorMsg = "Invalid model number of CATIA V4 file";
                    break;
                case ErrorValues.DRARINIX_ERR_PROCESS_V4SESSION_FILE:
                    errorMsg = "Error in processing the CATIA V4 Session file";
                    break;
                case ErrorValues.DRARINIX_ERR_NOMODEL_V4SESSION_FILE:
                    errorMsg = "No models found in the input CATIA Session file";
                    break;
                case ErrorValues.DRARINIX_ERR_INVALID_MODELS_V4SESSION:
                    errorMsg = "All the models referred by the CATIA V4 session files are invalid";
                    break;
                case ErrorValues.DRARINIX_ERR_INIT_V4MODEL:
                    errorMsg = "Error in initializing the CATIA model";
                    break;
                case ErrorValues.DRARINIX_ERR_INVALID_V4UNITS:
                    errorMsg = "The <filename> CATIA file unit is neither MM nor INCHES";
                    break;
                // Reached for any value without a case above, which includes undefined numbers
                // produced by the cast.
                default:
                    errorMsg = "Unspecified Error";
                    break;
            }
            return errorMsg;
        }
    }
}
