/*
 * Shows service and antivirus status as small icons on a form that implements IServiceDetailView;
 * the constructor hands the form to a ServiceDetailViewPresenter, which is reachable through
 * GetPresenter and pushes state in through the boolean properties. Most setters swap a picture box
 * image between entries of imageListItem, chosen by casting an Images value to an index, so that
 * enum's numbering must match the order of images in the list. Every getter reads the picture
 * box's Visible flag.
 */
using System.Windows.Forms;
using EvnoTec.Presentation.Logic;
using EvnoTec.Models;

namespace EvnoTec.Presentation.Forms {
    public partial class ServiceDetail : Form, IServiceDetailView {
        protected ServiceDetailViewPresenter presenter;

        /// <summary>
        /// InitializeComponent runs first so all controls and the image list exist before the
        /// presenter gets a reference to this view.
        /// </summary>
        public ServiceDetail() {
            InitializeComponent();
            presenter = new ServiceDetailViewPresenter(this);
        }

        public ServiceDetailViewPresenter GetPresenter() {
            return presenter;
        }

        /// <summary>
        /// Blocks until the user closes the modal message box.
        /// </summary>
        public void ShowErrorMessage(string message) {
            MessageBox.Show(message, "SYRARO Admin Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// true shows the OK image and false the Error image; the box has no image in the designer,
        /// so it stays blank until the first assignment.
        /// </summary>
        public bool DataCollector {
            get { return pBoxDataCollector.Visible; }
            set {
                if(value) {
                    pBoxDataCollector.Image = imageListItem.Images[(int)Images.OK];
                } else {
                    pBoxDataCollector.Image = imageListItem.Images[(int)Images.Error];
                }
            }
        }
        public bool Diagnostic {
            get { return pBoxDiagnostic.Visible; }
            set {
                if(value) {
                    pBoxDiagnostic.Image = imageListItem.Images[(int)Images.OK];
                } else {
                    pBoxDiagnostic.Image = imageListItem.Images[(int)Images.Error];
                }
            }
        }
        public bool BackChannel {
            get { return pBoxBCD.Visible; }
            set {
                if(value) {
                    pBoxBCD.Image = imageListItem.Images[(int)Images.OK];
                } else {
                    pBoxBCD.Image = imageListItem.Images[(int)Images.Error];
                }
            }
        }
        public bool Alarm {
            get { return pBoxAlarm.Visible; }
            set {
                if(value) {
                    pBoxAlarm.Image = imageListItem.Images[(int)Images.OK];
                } else {
                    pBoxAlarm.Image = imageListItem.Images[(int)Images.Error];
                }
            }
        }
        /// <summary>
        /// The image for this box and the next two is loaded from resources by the designer, so
        /// these setters only show or hide it; pBoxPGnE starts hidden while the other two start
        /// visible.
        /// </summary>
        public bool CentralServer {
            get { return pBoxCentral.Visible; }
            set { pBoxCentral.Visible = value; }
        }
        public bool BACnet {
            get { return pBoxBACnet.Visible; }
            set { pBoxBACnet.Visible = value; }
        }
        public bool PGandE {
            get { return pBoxPGnE.Visible; }
            set { pBoxPGnE.Visible = value; }
        }
        public bool AntivirusInstalled {
            get { return antivirusInstalledPictureBox.Visible; }
            set {
                if(value) {
                    antivirusInstalledPictureBox.Image = imageListItem.Images[(int)Images.OK];
                } else {
                    antivirusInstalledPictureBox.Image = imageListItem.Images[(int)Images.Error];
                }
            }
        }
        /// <summary>
        /// A false value here shows the Warning image rather than Error, marking it as a lesser
        /// problem.
        /// </summary>
        public bool AntivirusIsMcAfee {
            get { return antivirusIsMcAfeePictureBox.Visible; }
            set {
                if(value) {
                    antivirusIsMcAfeePictureBox.Image = imageListItem.Images[(int)Images.OK];
                } else {
                    antivirusIsMcAfeePictureBox.Image = imageListItem.Images[(int)Images.Warning];
                }
            }
        }
        public bool AntivirusRunning {
            get { return antivirusRunningPictureBox.Visible; }
            set {
                if(value) {
                    antivirusRunningPictureBox.Image = imageListItem.Images[(int)Images.OK];
                } else {
                    antivirusRunningPictureBox.Image = imageListItem.Images[(int)Images.Error];
                }
            }
        }
        /// <summary>
        /// Like AntivirusIsMcAfee, false maps to Warning, not Error.
        /// </summary>
        public bool AntivirusUpToDate {
            get { return antivirusUpToDatePictureBox.Visible; }
            set {
                if(value) {
                    antivirusUpToDatePictureBox.Image = imageListItem.Images[(int)Images.OK];
                } else {
                    antivirusUpToDatePictureBox.Image = imageListItem.Images[(int)Images.Warning];
                }
            }
        }
    }
}
